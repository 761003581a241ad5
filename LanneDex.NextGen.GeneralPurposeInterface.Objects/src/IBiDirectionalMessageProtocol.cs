/*
 * Data-service contract for a message protocol made of five numbered match rules, each made up of
 * a MatchCriteria, a keyword and a position.
 */
namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
 using System;
 using System.ComponentModel;
 using LanneDex.CrossFire.Common.Objects;
 
 public interface IBiDirectionalMessageProtocol : CrossFire.Common.ObjectDefinitions.IObject, CrossFire.Common.DataServiceLayer.IDataServiceObject, CrossFire.Common.DataServiceLayer.Import.IImportable, CrossFire.Common.DataServiceLayer.Import.IImportableEntity
 {
  string Name { get; set; }
  string Description { get; set; }
  Guid GUID { get; set; }
  DateTime LastModifiedTime { get; set; }
  int LastModifiedByID { get; set; }
  bool Template { get; set; }
  /// <summary>
  /// Each rule spans three properties that share a digit suffix; the rules are separate properties,
  /// not a collection, so adding a sixth means adding three new members.
  /// </summary>
  MatchCriteria MatchCriteria1 { get; set; }
  string KeyWord1 { get; set; }
  int Position1 { get; set; }
  MatchCriteria MatchCriteria2 { get; set; }
  string KeyWord2 { get; set; }
  int Position2 { get; set; }
  MatchCriteria MatchCriteria3 { get; set; }
  string KeyWord3 { get; set; }
  int Position3 { get; set; }
  MatchCriteria MatchCriteria4 { get; set; }
  string KeyWord4 { get; set; }
  int Position4 { get; set; }
  MatchCriteria MatchCriteria5 { get; set; }
  string KeyWord5 { get; set; }
  int Position5 { get; set; }
 }
}
