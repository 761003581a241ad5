/*
 * Turns criteria expressions into a where-clause string with "?" placeholders and a matching
 * ArrayList of argument values, kept in placeholder order. Each public Append or Build call first
 * runs an expression through SubstituteExpression, where a value adapter attribute on the criteria
 * property may replace it with other expressions. AppendExpression then writes a connector, a
 * group bracket or a comparison, and pushes the arguments. Build calls Reset first, while Append
 * calls add to what is already there. The buffers are created lazily by CheckBuffers, and
 * _useSQLSyntax chooses between plain SQL keywords and tokens such as COMBINEAND or NOT_IN.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Reflection;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Shared
{
	/// <summary>
	/// Utilities for using VelveVo classes in WCF projects. The methods work with start of the line for where clause placed in first argument, end of line to the server and the list of difference arguments. 
	/// Usage:
	/// <code>
	/// WhereClauseBuilder builder = new WhereClauseBuilder();
	/// 
	/// // no brackets where clauses
	/// var expr = new Expression("Date").EarlierThan(DateTime.Now);
	/// builder.AppendWhereClause(expr);
	/// 
	/// // where clause with brackets
	/// builder.AppendWhereClause(new Expression(CriteriaOperator.And, "("));
	/// expr = new Expression(CriteriaOperator.And, "Date").IsHigherThan(DateTime.Now);
	/// builder.AppendWhereClause(expr);
	/// expr = new Expression(CriteriaOperator.Or, "Type").IsEqual("Access");
	/// builder.AppendWhereClause(expr);
	/// builder.AppendWhereClause(new Expression(CriteriaOperator.None, ")"));
	/// 
	/// // continue like this
	/// 
	/// string whereClause = builder.WhereClause;
	/// ArrayList whereClauseElements = builder.WhereClauseArgs; 
	/// 
	/// object[] args = new object[whereClauseElements.Count];
	/// whereClauseElements.CopyTo(args);
	/// ICollection items = directory.Client.Directory().FindSecurableByFilter(typeof(AccessDoor).FullName, whereClause, args);
	/// </code>
	/// </summary>
	public class WhereClauseBuilder
	{
		/// <summary>
		/// Max number of arguments that (B)AdvancedQuery.FindSecurableByFilter is processing.
		/// Extra arguments are ignored, if more then 2100 are provided.
		/// </summary>
		public const int MAX_WHERE_CLAUSE_ARGS = 2100;

		/// <summary>
		/// Text under construction; it is null until the first AppendExpression, or again after
		/// Reset.
		/// </summary>
		StringBuilder _whereClause;
		/// <summary>
		/// One entry per "?" in _whereClause, in the same order, so a branch that writes
		/// placeholders must push exactly as many values.
		/// </summary>
		ArrayList _whereClauseArgs;
		/// <summary>
		/// When true, plain SQL keywords (AND, OR, NOT) are written; when false, tokens such as
		/// COMBINEAND, COMBINEOR and NOT_IN are written instead.
		/// </summary>
		bool _useSQLSyntax;
		/// <summary>
		/// Set only by the Not_In, And_Not_In, Or_Not_In and Combine_And connectors while
		/// _useSQLSyntax is false. Because of |= it stays true until Reset.
		/// </summary>
		bool _isSpecialSyntaxUsed;

		/// <summary>
		/// Initializes new instance.
		/// </summary>
		public WhereClauseBuilder()
			: this( true, false )
		{ }

		/// <summary>
		/// Chooses in GetSQLTableName between the expression's own SQL table name and a name built
		/// from the nested-query prefix.
		/// </summary>
		private bool _useSQLTableNames = true;

		/// <summary>
		/// Initializes new instance.
		/// </summary>
		/// <param name="whereClause">Initial where clause.</param>
		/// <param name="whereClauseArgs">Parameters of the initial where clause.</param>
		public WhereClauseBuilder( string whereClause, ICollection whereClauseArgs, bool useSQLTableNames )
		{
			// A null whereClause gives an empty builder, but ArrayList's copy constructor throws
			// on a null whereClauseArgs. _useSQLSyntax keeps its default false here.
			_whereClause = new StringBuilder( whereClause );
			_whereClauseArgs = new ArrayList( whereClauseArgs );
			this._useSQLTableNames = useSQLTableNames;
		}

		/// <summary>
		/// Initializes new instance.
		/// </summary>
		public WhereClauseBuilder( bool useSQLTableNames, bool useSQLSyntax = false )
		{
			// Both buffers stay null here, so WhereClause returns null until something is
			// appended.
			this._useSQLTableNames = useSQLTableNames;
			this._useSQLSyntax = useSQLSyntax;
		}

		/// <summary>
		/// Constructed where clause.
		/// </summary>
		public string WhereClause
		{
			get
			{
				// Returns null rather than an empty string before the first append and after
				// Reset.
				return ( _whereClause == null ) ? null : _whereClause.ToString();
			}
		}

		/// <summary>
		/// Constructed where clause arguments.
		/// </summary>
		public ArrayList WhereClauseArgs
		{
			get
			{
				// When the list does not exist yet, the new empty list is not stored, so adding to
				// it has no effect on the builder.
				return ( _whereClauseArgs ?? new ArrayList() );
			}
		}

		/// <summary>
		/// Checks if where clause is empty.
		/// </summary>
		public bool IsEmpty
		{
			get
			{
				return ( _whereClause == null || _whereClause.Length == 0 );
			}
		}

		/// <summary>
		/// Checks if constructed expressions use special (non SQL) syntax.
		/// </summary>
		public bool IsSpecialSyntaxUsed
		{
			get
			{
				return _isSpecialSyntaxUsed;
			}
		}

		/// <summary>
		/// Sets builder to its initial state.
		/// </summary>
		public void Reset()
		{
			// The buffers are dropped rather than cleared, and CheckBuffers recreates them on the
			// next append. _useSQLSyntax and _useSQLTableNames are kept.
			_whereClause = null;
			_whereClauseArgs = null;
			_isSpecialSyntaxUsed = false;
		}

		/// <summary>
		/// Buildes where clause expression for a list of expressions.
		/// </summary>
		/// <param name="expression">List of criteria expressions.</param>
		public WhereClauseBuilder BuildWhereClause(IEnumerable<CriteriaExpression> expression)
		{
			// Whatever was built before is discarded, so the result holds only this list.
			Reset();
			AppendWhereClause(expression );
			return this;
		}

		/// <summary>
		/// Appends where clause expression for a list of expressions.
		/// </summary>
		/// <param name="expression">List of criteria expressions.</param>
		public WhereClauseBuilder AppendWhereClause(IEnumerable<CriteriaExpression> expression)
		{
			// No connector is inserted between items; each expression's own CriteriaOperator
			// supplies it, so the first item usually carries None.
			foreach ( var e in expression )
			{
				AppendWhereClause( e );
			}
			return this;
		}

		/// <summary>
		/// Builds where clause expression for a criteria expression.
		/// </summary>
		/// <param name="expression">Criteria expression.</param>
		public WhereClauseBuilder BuildWhereClause( CriteriaExpression expression)
		{
			Reset();
			AppendWhereClause( expression );
			return this;
		}

		/// <summary>
		/// Appends where clause expression for a criteria expression.
		/// </summary>
		/// <param name="expression">Criteria expression.</param>
		public WhereClauseBuilder AppendWhereClause( CriteriaExpression expression )
		{
			var result = this;
			// An adapter may expand one expression into several, or into none at all, in which
			// case nothing is written.
			foreach ( var e in SubstituteExpression( expression ) )
			{
				AppendExpression( e );
			}
			return result;
		}

		/// <summary>
		/// Writes one already-substituted expression in this order: a connector unless it is a
		/// group end, then a bracket, a nested query, an object-key test, a field-to-field test or
		/// a value test. tablePrefix carries the accumulated prefix into nested queries.
		/// </summary>
		protected WhereClauseBuilder AppendExpression( CriteriaExpression expression, string tablePrefix = null )
		{
			// Local copy that a branch sets to null once it has pushed its own arguments. Only the
			// plain value branch pushes whatever is left at the end.
			var operand = expression.Operand;
			var tableName = GetSQLTableName( expression, tablePrefix:tablePrefix );

			CheckBuffers();

			if ( !string.IsNullOrEmpty( tableName ) )
			{
				// Gives qualified names, e.g. "Door" becomes "Door.", so fields are written as
				// "Door.Name". An empty table name leaves fields bare.
				tableName += ".";
			}

			// A closing bracket takes no connector. Operators not listed below, such as None, also
			// write nothing here.
			if ( !expression.GroupEnd )
			{
				switch ( expression.CriteriaOperator )
				{
					case CriteriaOperator.And:
                        _whereClause.Append(" AND ");
                        break;

					case CriteriaOperator.Or:
                        _whereClause.Append(" OR ");
                        break;

					case CriteriaOperator.Not_In:
						_isSpecialSyntaxUsed |= !_useSQLSyntax;
						_whereClause.Append(_useSQLSyntax ? " NOT " : " NOT_IN ");
						break;

					case CriteriaOperator.And_Not_In:
						_isSpecialSyntaxUsed |= !_useSQLSyntax;
                        _whereClause.Append(_useSQLSyntax ? " AND NOT " : " AND_NOT_IN ");
						break;

					case CriteriaOperator.Or_Not_In:
						_isSpecialSyntaxUsed |= !_useSQLSyntax;
                        _whereClause.Append(_useSQLSyntax ? " OR NOT " : " OR_NOT_IN ");
						break;

					case CriteriaOperator.Combine_And:
						_isSpecialSyntaxUsed |= !_useSQLSyntax;
                        _whereClause.Append(_useSQLSyntax ? " AND " : " COMBINEAND ");
						break;
				}
			}

			// GroupBegin is tested first, so an expression flagged as both begin and end only
			// opens a bracket.
			if ( expression.GroupBegin )
			{
				_whereClause.Append( " ( " );
			}
			else if ( expression.GroupEnd )
			{
				_whereClause.Append( " ) " );
			}
			else if ( expression.Operand is QueryExpression )
			{
				// nested query
				var queryOperand = expression.Operand as QueryExpression;
				var queryExpressions = queryOperand.GetFinalExpression();
				// An empty nested query adds no condition text and no arguments.
				if ( queryExpressions.Count() > 0 )
				{
					// The nested expressions are written between two synthetic expressions; the
					// opening one carries CriteriaOperator.None, so no connector is written for
					// it.
					AppendExpression( new CriteriaExpression( CriteriaOperator.None ) );

					foreach ( var expr in queryExpressions )
					{
						// Nested expressions bypass SubstituteExpression. Their prefix grows only
						// when the outer operator is ObjectInQuery (see GetTablePrefix).
						AppendExpression( expr, tablePrefix: GetTablePrefix( expression, tablePrefix ) );
					}

					AppendExpression( new CriteriaExpression( false ) );
				}
			}
			else if ( expression.Operand is QueryObjectKey )
			{
				var qok = expression.Operand as QueryObjectKey;
				// A key is mixed when it has both an ID field and a class field and is not a GUID
				// query; both conditions are then written and joined.
				var mixOK = ( !string.IsNullOrEmpty( qok.Field ) && !string.IsNullOrEmpty( qok.ClassField ) && ( qok.QueryType != QueryObjectType.GUID ) );
				if ( qok.QueryType == QueryObjectType.QueryObjectType && expression.Operator == QueryOperator.Contains )
				{
					// in engine QueryObjectType.QueryObjectType is same  as QueryObjectTypeContains and so we do translation now
					expression.Operator = QueryOperator.Equals;
				}

				if ( expression.Operator == QueryOperator.Equals )
				{
					if ( !string.IsNullOrEmpty( qok.Field ) )
					{
						// The ID condition is written for type-only keys, unmixed keys or Index >
						// 0. A mixed key with Index <= 0 drops it and clears mixOK, so only the
						// class condition follows and no " AND " is written.
						if ( ( qok.QueryType == QueryObjectType.QueryObjectType ) || !mixOK || qok.Index > 0 )
						{
							_whereClause.Append( tableName + qok.Field );
							// A type-only key's value has "%" for the object ID (see GetFieldValue), so it is matched with LIKE.
							_whereClause.Append( qok.QueryType == QueryObjectType.QueryObjectType ? " LIKE ?" : " = ?" );
							// One placeholder, one argument: the key's field value.
							_whereClauseArgs.Add( qok.GetFieldValue() );
							operand = null;
						}
						else
						{
							mixOK = false;
						}
					}

					// The joiner is written only when both the ID and the class condition are
					// present.
					if ( mixOK )
					{
                        _whereClause.Append(" AND ");
                    }

					if ( !string.IsNullOrEmpty( qok.ClassField ) )
					{
						// One placeholder is written per selectable derived class, plus one for
						// ClassType. E.g. with two derived classes: "( T.C = ? OR T.C = ? OR T.C =
						// ?) ", with args [Derived1.FullName, Derived2.FullName, ClassType].
						var types = DataUtilities.FindSelectableDerivedClasses( DataUtilities.FindTypeByName( qok.ClassType ), true );
						var hasMore = ( types != null && types.Length > 0 );

						if ( hasMore )
						{
							_whereClause.Append( "( " );
							foreach ( var type in types )
							{
								_whereClause.Append( tableName + qok.ClassField );
								_whereClause.Append( " = ? OR " );
							}
						}
                        _whereClause.Append(tableName + qok.ClassField);
						_whereClause.Append( " = ?" );
						
						if ( hasMore )
						{
							_whereClause.Append( ") " );
							foreach ( var type in types )
							{
								_whereClauseArgs.Add( type.FullName );
							}
						}

						// ClassType is pushed last, matching the final placeholder written above.
						_whereClauseArgs.Add( qok.ClassType );
						operand = null;
					}
				}
				else if ( expression.Operator == QueryOperator.NotEquals )
				{
					// The negation of "id AND class" is written as "( id <> ? OR class <> ? )".
					// hasMore is captured before mixOK can be cleared below, so the bracket still
					// closes.
					var hasMore = mixOK;
					if ( hasMore )
					{
						_whereClause.Append( " (" );
					}

					if ( !string.IsNullOrEmpty( qok.Field ) )
					{
						if ( ( qok.QueryType == QueryObjectType.QueryObjectType ) || !mixOK || qok.Index > 0 )
						{
							_whereClause.Append( " " + tableName + qok.Field + ( qok.QueryType == QueryObjectType.QueryObjectType ? " NOT LIKE ?" : " <> ?" ) );
							_whereClauseArgs.Add( qok.GetFieldValue() );
							operand = null;
						}
						else
						{
							mixOK = false;
						}
					}

					if ( mixOK )
					{
						_whereClause.Append( " OR " );
					}

					if ( !string.IsNullOrEmpty( qok.ClassField ) )
					{
						// Negated class test: the column must differ from every derived class and
						// from ClassType, so the terms are joined with AND.
						var types = DataUtilities.FindSelectableDerivedClasses( DataUtilities.FindTypeByName( qok.ClassType ), true );
						var hasMoreClasses = ( types != null && types.Length > 0 );
						if ( hasMoreClasses )
						{
							_whereClause.Append( "( " );
							foreach ( var type in types )
							{
								_whereClause.Append( tableName + qok.ClassField );
								_whereClause.Append( " <> ? AND " );
							}
						}
						_whereClause.Append( tableName + qok.ClassField );
						_whereClause.Append( " <> ?" );
						if ( hasMoreClasses )
						{
							_whereClause.Append( ") " );
							foreach ( var type in types )
							{
								_whereClauseArgs.Add( type.FullName );
							}
						}
						_whereClauseArgs.Add( qok.ClassType );
						operand = null;
					}

					if ( hasMore )
					{
						_whereClause.Append( " )" );
					}
				}
				else if ( expression.Operator == QueryOperator.IsNULL )
				{
					// For numeric keys, 0 counts as empty: IsNULL matches NULL or 0, and IsNotNULL
					// matches only values above 0. Neither form pushes an argument.
					if ( qok.QueryType == QueryObjectType.Numeric )
					{
						_whereClause.Append( " ( " );
						_whereClause.Append( tableName + qok.Field + " IS NULL OR " );
						_whereClause.Append( tableName + qok.Field + " = 0 " );
						_whereClause.Append( " ) " );
					}
					else
					{
						_whereClause.Append( tableName + qok.Field + " IS NULL " );	
					}
					operand = null;
				}
				else if ( expression.Operator == QueryOperator.IsNotNULL )
				{
					if ( qok.QueryType == QueryObjectType.Numeric )
					{
						_whereClause.Append( tableName + qok.Field + " > 0 " );
					}
					else
					{
						_whereClause.Append( tableName + qok.Field + " IS NOT NULL " );
					}
					operand = null;
				}
			}
			else if ( operand is QueryFieldName )
			{
				// Compares two columns, with no arguments. The expression's field goes on the
				// left, the operand's field on the right, and both get the same table prefix.
				var field2Name = tableName + expression.FieldName;
				var field1Name = tableName + ( (QueryFieldName)operand ).FieldName;

				string compareSign = null;
				if ( !string.IsNullOrEmpty( field1Name ) )
				{
					switch ( expression.Operator )
					{
						case QueryOperator.Equals:
							compareSign = " = ";
							break;

						case QueryOperator.NotEquals:
							compareSign = " <> ";
							break;

						case QueryOperator.GreaterThan:
							compareSign = " > ";
							break;

						case QueryOperator.GreaterThanEqual:
							compareSign = " >= ";
							break;

						case QueryOperator.LessThan:
							compareSign = " < ";
							break;

						case QueryOperator.LessThanEqual:
							compareSign = " <= ";
							break;
					}
				}

				// Operators other than the six comparisons write no condition at all.
				if ( compareSign != null )
				{
					_whereClause
						.Append( field2Name )
						.Append( compareSign )
						.Append( field1Name );
				}

				operand = null;
			}
			else
			{
				// Text is built in a local buffer and appended at the end. A non-null operand,
				// possibly with wildcards added, becomes the last argument.
				var fieldName = tableName + expression.FieldName;
				var clause = new StringBuilder();

				switch ( expression.Operator )
				{
					case QueryOperator.Equals:
						// A DateTime is matched by the whole minute it falls in, using two
						// arguments and clearing operand.
						if ( operand != null && operand.GetType() == typeof( DateTime ) )
						{
                            clause
                                .Append(fieldName)
                                .Append(_useSQLSyntax ? " BETWEEN ? AND ? AND " : " BETWEEN ? AND ? COMBINEAND ")
                                .Append(fieldName)
                                .Append(" IS NOT NULL ");
                            // date comparison by minutes
                            DateTime tmpDate = (DateTime)expression.Operand;
							// E.g. 10:42:17.300 gives 10:42:00.000 to 10:42:59.999 with the same
							// Kind; BETWEEN includes both ends.
							DateTime minuteStart = new DateTime( tmpDate.Year, tmpDate.Month, tmpDate.Day, tmpDate.Hour, tmpDate.Minute, 0, tmpDate.Kind );
							DateTime minuteEnd = new DateTime( tmpDate.Year, tmpDate.Month, tmpDate.Day, tmpDate.Hour, tmpDate.Minute, 59, 999, tmpDate.Kind );
							_whereClauseArgs.Add( minuteStart );
							_whereClauseArgs.Add( minuteEnd );
							operand = null;
						}
						else if ( operand != null )
						{
                            // Positive tests also require the column to be NOT NULL. The operand
                            // itself is pushed at the end of the branch.
                            clause
                                .Append(fieldName)
                                .Append(_useSQLSyntax ? " = ? AND " : " = ? COMBINEAND ")
                                .Append(fieldName)
                                .Append(" IS NOT NULL ");
                        }
						else
						{
							// A null operand becomes IS NULL and pushes no argument.
							clause
                                .Append(fieldName)
                                .Append(" IS NULL ");
						}
						break;

					case QueryOperator.EndsWith:
						// "abc" becomes "%abc". Any % or _ already in the value keeps its LIKE
						// meaning.
						operand = "%" + operand;
                        clause
                                .Append(fieldName)
                                .Append(_useSQLSyntax ? " LIKE ? AND " : " LIKE ? COMBINEAND ")
                                .Append(fieldName)
                                .Append(" IS NOT NULL ");
						break;

					case QueryOperator.NotEndsWith:
						operand = "%" + operand;
						// Negated LIKE forms also match rows where the column is NULL, e.g. "( F
						// NOT LIKE ? OR F IS NULL ) ".
						clause.Append(" ( ")
							.Append(fieldName)
							.Append(_useSQLSyntax ? " NOT LIKE ? OR " : " NOT LIKE ? COMBINEOR ")
							.Append(fieldName)
							.Append(" IS NULL ) ");
						break;
					case QueryOperator.StartsWith:
						operand = operand + "%";
                        clause
                                .Append(fieldName)
                                .Append(_useSQLSyntax ? " LIKE ? AND " : " LIKE ? COMBINEAND ")
                                .Append(fieldName)
                                .Append(" IS NOT NULL ");
                        break;
					case QueryOperator.NotStartsWith:
						operand = operand + "%";
						clause.Append(" ( ")
							.Append(fieldName)
							.Append(_useSQLSyntax ? " NOT LIKE ? OR " : " NOT LIKE ? COMBINEOR ")
							.Append(fieldName)
							.Append(" IS NULL ) ");
						break;
					case QueryOperator.Contains:
						operand = "%" + operand + "%";
                        clause
                            .Append(fieldName)
                            .Append(_useSQLSyntax ? " LIKE ? AND " : " LIKE ? COMBINEAND ")
                            .Append(fieldName)
                            .Append(" IS NOT NULL ");
						break;
					case QueryOperator.NotContains:
						operand = "%" + operand + "%";
						clause.Append(" ( ")
							.Append(fieldName)
							.Append(_useSQLSyntax ? " NOT LIKE ? OR " : " NOT LIKE ? COMBINEOR ")
							.Append(fieldName)
							.Append(" IS NULL ) ");
						break;
					case QueryOperator.NotEquals:
						if ( operand != null && operand.GetType() == typeof( DateTime ) )
						{
							// date comparison by minutes
							clause = new StringBuilder();
							// The negation of the minute match: the value is before the minute's
							// start, after its end, or NULL. The arguments follow the same
							// start-then-end order.
							var specialCase = string.Format("( {0} < ? COMBINEOR {0} > ?  COMBINEOR  {0} IS NULL)", fieldName);
							if (_useSQLSyntax)
                            {
								specialCase = string.Format("( {0} < ? OR {0} > ?  OR  {0} IS NULL)", fieldName);
							}
							clause.Append(specialCase);

							DateTime tmpDate = (DateTime)expression.Operand;
							DateTime minuteStart = new DateTime(tmpDate.Year, tmpDate.Month, tmpDate.Day, tmpDate.Hour, tmpDate.Minute, 0, tmpDate.Kind);
							DateTime minuteEnd = new DateTime(tmpDate.Year, tmpDate.Month, tmpDate.Day, tmpDate.Hour, tmpDate.Minute, 59, 999, tmpDate.Kind);
							_whereClauseArgs.Add(minuteStart);
							_whereClauseArgs.Add(minuteEnd);
							operand = null;
						}
						else if ( operand != null )
						{
							// Plain inequality also accepts NULL columns, mirroring the negated
							// LIKE forms.
							clause.Append(" ( ")
								.Append(fieldName)
								.Append(_useSQLSyntax ? " <> ? OR " : " <> ? COMBINEOR ")
								.Append(fieldName)
								.Append(" IS NULL )");
						}
						else
						{
							// NotEquals with a null operand means IS NOT NULL, with no argument.
							clause
                                .Append(fieldName)
                                .Append(" IS NOT NULL ");
						}
						break;
					case QueryOperator.GreaterThan:
						// Ordered comparisons exclude NULL columns explicitly; the operand is
						// pushed at the end.
						clause
                            .Append(fieldName)
                            .Append(_useSQLSyntax ? " > ? AND " : " > ? COMBINEAND ")
                            .Append(fieldName)
                            .Append(" IS NOT NULL ");
                        break;
					case QueryOperator.LessThan:
						clause
                            .Append(fieldName)
                            .Append(_useSQLSyntax ? " < ? AND " : " < ? COMBINEAND ")
                            .Append(fieldName)
                            .Append(" IS NOT NULL ");
                        break;
					case QueryOperator.GreaterThanEqual:
						clause
                            .Append(fieldName)
                            .Append(_useSQLSyntax ? " >= ? AND " : " >= ? COMBINEAND ")
                            .Append(fieldName)
                            .Append(" IS NOT NULL ");
                        break;
					case QueryOperator.LessThanEqual:
						clause
                            .Append(fieldName)
                            .Append(_useSQLSyntax ? " <= ? AND " : " <= ? COMBINEAND ")
                            .Append(fieldName)
                            .Append(" IS NOT NULL ");
                        break;
					case QueryOperator.IsNULL:
						clause
                            .Append(fieldName)
                            .Append(" IS NULL ");
                        // No placeholder is written, so the operand must not be pushed.
                        operand = null;
						break;
					case QueryOperator.IsNotNULL:
						clause
                            .Append(fieldName)
                            .Append(" IS NOT NULL ");
                        operand = null;
						break;
					case QueryOperator.ValueInList:
					case QueryOperator.ValueNotInList:
						// An operand that is not enumerable writes nothing, and no argument is
						// pushed.
						if ( expression.Operand is IEnumerable )
						{
							var isNegation = ( expression.Operator == QueryOperator.ValueNotInList );
							var enumerable = (IEnumerable)expression.Operand;
							var count = 0;
							clause.Length = 0;
							foreach ( var v in enumerable )
							{
								count++;
								// Items are joined with OR for ValueInList and with AND for
								// ValueNotInList, so "not in (a, b)" becomes "<> a AND <> b".
								if ( count > 1 )
								{
                                    if (_useSQLSyntax)
                                    {
                                        clause.Append(( isNegation ) ? " AND " : " OR ");
                                    } else
                                    {
                                        clause.Append((isNegation) ? " COMBINEAND " : " COMBINEOR ");
                                    }
								}
								if ( v is string )
								{
                                    clause.Append(fieldName);
                                    // A string containing % is matched with LIKE or NOT LIKE;
                                    // other strings use = or <>.
                                    if (v.ToString().Contains("%"))
									{
                                        clause.Append((isNegation) ? " NOT LIKE ? " : " LIKE ? ");
									}
									else
									{
                                        clause.Append((isNegation) ? " <> ? " : " = ? ");
									}
									_whereClauseArgs.Add(v.ToString());
								}
								else if ( v is QueryObjectKey )
								{
									var qok = v as QueryObjectKey;
									// Unlike the single-key branch above, a GUID key with both
									// fields still counts as mixed here.
									var mixOK = ( !string.IsNullOrEmpty( qok.Field ) && !string.IsNullOrEmpty( qok.ClassField ) );
									var openedParen = false;

									if ( !string.IsNullOrEmpty( qok.Field ) )
									{
										if ( ( qok.QueryType == QueryObjectType.QueryObjectType ) || !mixOK || qok.Index > 0 )
										{
											// A negated mixed key becomes "( F <> ? OR NOT (class
											// test) )"; openedParen remembers that this bracket
											// must be closed.
											if ( mixOK && isNegation )
											{
												clause.Append( " ( " );
												openedParen = true;
											}
											clause.Append( tableName + qok.Field );
											clause.Append( ( isNegation ) ? " <> ?" : " = ?" );
											_whereClauseArgs.Add( qok.GetFieldValue() );
										}
										else
										{
											mixOK = false;
										}
									}

									if ( mixOK )
									{
                                        if (_useSQLSyntax)
                                        {
                                            clause.Append((isNegation) ? " OR " : " AND ");
                                        }
                                        else
                                        {
                                            clause.Append((isNegation) ? " COMBINEOR " : " COMBINEAND ");
                                        }
									}

									if ( !string.IsNullOrEmpty( qok.ClassField ) )
									{
										// The class test is built in its positive form, then
										// negated as a whole by NOT.
										if ( isNegation )
										{
											clause.Append( " NOT " );
										}
										var types = DataUtilities.FindSelectableDerivedClasses( DataUtilities.FindTypeByName( qok.ClassType ), true );
										var hasMore = ( types != null && types.Length > 0 );

										if ( hasMore )
										{
											clause.Append( "( " );
											foreach ( var type in types )
											{
												clause.Append( tableName + qok.ClassField );
												clause.Append( " = ? OR " );
											}
										}
                                        clause.Append(tableName + qok.ClassField);
										clause.Append( " = ?" );

										if ( hasMore )
										{
											clause.Append( ") " );
											foreach ( var type in types )
											{
												_whereClauseArgs.Add( type.FullName );
											}
										}

										_whereClauseArgs.Add( qok.ClassType );
									}

									if ( openedParen )
									{
										clause.Append( " ) " );
									}
								}
								else
								{
                                    clause.Append(fieldName);
                                    if (v != null)
									{
										clause.Append((isNegation) ? " <> ? " : " = ? ");
										// Int and Guid values are pushed with their type kept, and
										// every other value as its string.
										if ((v is int) || (v is Guid))
									    {
											_whereClauseArgs.Add(v);
									    }
									    else
									    {
									        _whereClauseArgs.Add(v.ToString());
									    }
									}
                                    else
                                    {
                                        // A null item needs no argument.
                                        clause.Append((isNegation) ? " IS NOT NULL " : " IS NULL ");
                                    }
                                }
							}

							// Only lists with more than one item are bracketed. An empty
							// enumerable writes nothing.
							if ( count > 1 )
							{
								clause.Insert( 0, " ( " );
								clause.Append( " ) " );
							}
						}
						// All arguments were pushed item by item, so the list itself must not be
						// pushed.
						operand = null;
						break;
					case QueryOperator.DateInRange:
					case QueryOperator.DateInCustomRange:
					case QueryOperator.DateInTimeSpan:
                        clause
                            .Append(fieldName)
                            .Append((_useSQLSyntax) ? " BETWEEN ? AND ? AND " : " BETWEEN ? AND ? COMBINEAND ")
                            .Append(fieldName)
                            .Append(" IS NOT NULL ");

                        // Falls back to DateRange.Today when the operand is none of the types
                        // handled below.
                        CustomDateRange range = (CustomDateRange) DateRange.Today;
						if ( expression.Operand is CustomDateRange )
						{
							range = (CustomDateRange) operand;
						}
						else if ( expression.Operand is DateRange )
						{
							range = (CustomDateRange) (DateRange) operand;
						}
						else if ( expression.Operand is TimeSpan || expression.Operand is string )
						{
							// Only DateInTimeSpan turns a TimeSpan, or a string parsed by
							// TimeSpan.Parse, into a range from now (UTC) to now + span. The other
							// two operators keep today's range for such operands.
							if ( expression.Operator == QueryOperator.DateInTimeSpan )
							{
								var minDate = DateTime.UtcNow;
								var diff = ( expression.Operand is TimeSpan ) ? (TimeSpan) expression.Operand : TimeSpan.Parse( expression.Operand as string );
								var maxDate = minDate + diff;

								// always transforming datetime to utc (because database is allways working with datetime as utc)
								range = new CustomDateRange( minDate, maxDate );
							}
						}

						// The range is converted to universal time only when Options is
						// DateTimeKind.Utc.
						if ( expression.Options is DateTimeKind && (DateTimeKind)expression.Options == DateTimeKind.Utc )
						{
							range = range.ToUnversalTime();
						}

						// MinDate then MaxDate, matching "BETWEEN ? AND ?".
						_whereClauseArgs.Add( range.MinDate );
						_whereClauseArgs.Add( range.MaxDate );
						operand = null;
						break;


					case QueryOperator.DateOccurredBefore:
					case QueryOperator.DateOccursAfter:
						// DateOccurredBefore uses now - span with "<=", and DateOccursAfter uses
						// now + span with ">=". E.g. a one-day span with DateOccurredBefore
						// matches values at least a day old.
						var isAfter = ( expression.Operator == QueryOperator.DateOccurredBefore );
						var nowDate = DateTime.UtcNow;
						// The operand must be a TimeSpan or a string that TimeSpan.Parse accepts;
						// otherwise Parse throws.
						var timeSpan = ( expression.Operand is TimeSpan ) ? (TimeSpan) expression.Operand : TimeSpan.Parse( expression.Operand as string );

						if ( isAfter )
						{
							operand = nowDate - timeSpan;
						}
						else
						{
							operand = nowDate + timeSpan;
						}

						if ( expression.Options is DateTimeKind && (DateTimeKind)expression.Options == DateTimeKind.Utc )
						{
							operand = ( (DateTime)operand ).ToUniversalTime();
						}

                        // operand is left set, so the computed date is pushed below as the single
                        // argument.
                        clause.Append(fieldName).Append((isAfter) ? " <= ? " : " >= ? ")
                            .Append((_useSQLSyntax) ? " AND " : " COMBINEAND ").Append(fieldName).Append(" IS NOT NULL ");

						break;
				}
				_whereClause.Append( clause );

				if ( operand != null )
				{
					// This is the only place a leftover operand becomes an argument.
					_whereClauseArgs.Add( AdjustOperandValue( operand ) );
				}
			}

			return this;
		}

		/// <summary>
		/// Converts operand in order to pass it to a webservice.
		/// </summary>
		/// <param name="operand">Operand value.</param>
		/// <returns>Adjusted operand value.</returns>
		object AdjustOperandValue( object operand )
		{
			object result = operand;

			// RuntimeEnum values are sent as their string; every other value passes through
			// unchanged.
			if ( result is RuntimeEnum )
			{
				result = operand.ToString();
			}

			return result;
		}

		/// <summary>
		/// Lazily creates the buffers, so appending works after the bool constructor or after
		/// Reset.
		/// </summary>
		void CheckBuffers()
		{
			if ( _whereClauseArgs == null )
			{
				_whereClauseArgs = new ArrayList();
			}

			if ( _whereClause == null )
			{
				_whereClause = new StringBuilder();
			}
		}

		/// <summary>
		/// Returns "" when the expression has no table name. Otherwise it uses the expression's SQL
		/// table name, which ignores tablePrefix, or the name combined with tablePrefix, depending
		/// on _useSQLTableNames.
		/// </summary>
		string GetSQLTableName( CriteriaExpression expression, string tablePrefix = null )
		{			
			var result = expression.TableName;

			if ( !string.IsNullOrEmpty( result ) )
			{
				if ( this._useSQLTableNames )
				{
					result = expression.GetSQLTableName();
				}
				else
				{
					result = SubstituteTableName( result, tablePrefix );
				}
			}
			else
			{
				result = "";
			}
			
			return result;
		}

		/// <summary>
		/// Obtains QueryValueAdapterAttribute attribute of a criteria type.
		/// </summary>
		/// <param name="criteriaTypeName">Type name of a criteria object.</param>
		/// <param name="fieldName">Field name.</param>
		/// <returns>QueryValueAdapterAttribute attribute.</returns>
		public static QueryValueAdapterAttribute GetValueAdapter( string criteriaTypeName, string fieldName)
		{
			// Null when the type name is empty, the type is not found or the property does not
			// exist. The first matching attribute on the property, inherited ones included, is
			// used.
			QueryValueAdapterAttribute result = null;

			if ( !string.IsNullOrEmpty( criteriaTypeName ) )
			{
				var type = DataUtilities.FindTypeByName( criteriaTypeName );
				if ( type != null ) 
				{
					// get value adapter from property
					var info = type.GetProperty( fieldName );

					if ( info != null )
					{
						var attrs = info.GetCustomAttributes( typeof(QueryValueAdapterAttribute), true );
						if ( attrs.Length > 0 )
						{
							result = attrs[0] as QueryValueAdapterAttribute;
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Obtains QueryValueAdapterAttribute attribute of a criteria type.
		/// </summary>
		/// <param name="expression">Expression.</param>
		/// <returns>QueryValueAdapterAttribute attribute.</returns>
		public static QueryValueAdapterAttribute GetValueAdapter( CriteriaExpression expression )
		{
			// get value adapter from property
			var result = GetValueAdapter( expression.CriteriaType, expression.FieldName );

			// get value adapter from value adapter
			var customAdapter = ( result != null ) ? result.GetCustomValueAdapter( expression.Operator ) : null;
			
			// An adapter registered for the specific operator takes precedence over the property's
			// own adapter.
			return customAdapter ?? result;
		}

		/// <summary>
		/// Gets table prefix.
		/// </summary>
		public static string GetTablePrefix( CriteriaExpression expression, string parentTablePrefix = null )
		{
			// Only an ObjectInQuery expression extends the prefix, by combining the parent prefix
			// with its table and field names. Any other expression returns the parent prefix
			// unchanged.
			var result = parentTablePrefix;

			if ( expression != null )
			{
				if ( expression.Operator == QueryOperator.ObjectInQuery )
				{
					result = DataDescriptor.MakeTableQName( result, DataDescriptor.MakeTableQName( expression.TableName, expression.FieldName ) );
				}
			}

			return result;
		}

		[SuppressMessage( "Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string" )]
		public static string SubstituteTableName( string tableName, string tablePrefix )
		{
			// Without a prefix the table name is returned as given.
			var result = tableName;

			if ( !string.IsNullOrEmpty( tablePrefix ) )
			{
				result = DataDescriptor.MakeTableQName( tablePrefix, tableName );
			}

			return result;
		}

		/// <summary>
		/// Substitutes criteria expression.
		/// </summary>
		/// <param name="expression">Original criteria expression.</param>
		public static ICollection<CriteriaExpression> SubstituteExpression( CriteriaExpression expression )
		{
			var result = new List<CriteriaExpression>();
			var adapter = GetValueAdapter( expression );
			if ( adapter != null )
			{
				// An adapter that returns null removes the expression entirely.
				result.AddRange( adapter.SubstituteExpression( expression ) ?? new CriteriaExpression[0] );
			}
			else
			{
				result.Add( expression );
			}
			return result;
		}

		/// <summary>
		/// Substitutes criteria expression.
		/// </summary>
		/// <param name="expression">Original criteria expression.</param>
		public static IEnumerable<CriteriaExpression> SubstituteExpression( IEnumerable<CriteriaExpression> expression )
		{
			// Flattens the substitutions and keeps the input order.
			var result = new List<CriteriaExpression>();
			foreach ( var e in expression )
			{
				result.AddRange( SubstituteExpression( e ) );
			}
			return result;
		}
	}
}
