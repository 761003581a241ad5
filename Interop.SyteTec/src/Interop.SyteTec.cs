/*
 * Declares the handler type for a process event carrying a short message code and two integer data
 * values.
 */
namespace SyteTec {  
  using System.Runtime.InteropServices;
  
  
  /// <summary>
  /// Kept out of COM type export; parameters are in-only.
  /// </summary>
  [ComVisible(false)]
  public delegate void _IVelnerioAVIExportEvents_ProcessEventEventHandler([In()] 
                                                                      short Msg, 
                                                                      [In()] 
                                                                      int Data1, [In()] 
                                                                      int Data2);
}
