using System;
using System.Collections.Generic;

namespace LanneDex.CrossFire.Common.Core
{
	public static class CustomLinqExtensions
	{
		/// <summary>
		/// Turns hierarchical/recursive structure (like a tree) into flat list by performing a 
		/// recursive search on each node, descending into each node's children.
		/// </summary>
		/// <typeparam name="T">Type of the objects in collection</typeparam>
		/// <param name="source">Collection to add to</param>
		/// <param name="DescendBy">Lambda: x => x.{{PropertyName}} for property that has type of collection</param>
		/// <example>
		///		System.Windows.Controls.TreeViewItem a1 = new System.Windows.Controls.TreeViewItem();
		///		System.Windows.Controls.TreeViewItem a2 = new System.Windows.Controls.TreeViewItem();
		///		a1.Items.Add(a2);
		///	    IEnumerable<System.Windows.Controls.TreeViewItem> a3 = new List<System.Windows.Controls.TreeViewItem>() { a1 }.RecursiveSearch(x => x.Items); // returns both a1 and a2.
		/// </example>
		public static IEnumerable<T> RecursiveSearch<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> DescendBy)
		{
			// Depth first, pre-order: each item comes before its descendants. Evaluation is lazy,
			// so changes to the tree during enumeration are seen or throw.
			foreach (T item in source)
			{
				yield return item;
				// Recursion depth follows tree depth, and cycles never terminate; DescendBy must
				// not return null, or a NullReferenceException is thrown.
				foreach (T itemX in DescendBy(item).RecursiveSearch(DescendBy))
					yield return itemX;
			}
		}
	}
}
