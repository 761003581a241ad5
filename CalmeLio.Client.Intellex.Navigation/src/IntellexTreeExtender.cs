/*
 * Extends the hardware navigation tree with a fixed three-level hierarchy: the root holds video
 * folders, a folder holds video servers, a server holds cameras, and no other node gets children.
 * Creation follows the same hierarchy, class-folder captions come from resources, and the tree
 * type is always the full tree. A static constructor hooks the application-domain and Windows
 * Forms thread exception events, so unhandled errors are traced and written to the event log.
 */
using System;
using System.Threading;
using System.Diagnostics;

using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.Core;
using VideoServer = LanneDex.NextGen.Common.SecurityObjects.VideoServer;
using VideoCamera = LanneDex.NextGen.Common.SecurityObjects.VideoCamera;
using LanneDex.NextGen.Client.ClientComponents;
using LanneDex.CrossFire.Client.Core;
using System.Windows.Forms;
using CalmeLio.Client.Intellex.Navigation.Properties;
using LanneDex.NextGen.Common.SecurityObjects;

namespace CalmeLio.Client.Intellex.Navigation
{
	/// <summary>
	/// Extends the CrossFire Hardware tree to include the nodes managed by the Intellex driver
	/// </summary>
	/// <remarks>
	/// 	<threadsafety static="false" object="false" instance="false"/>
	/// </remarks>
	public class IntellexTreeExtender : CrossFireTreeExtender
	{
		static IntellexTreeExtender()
		{
			// Runs once per application domain, before the type is first used, so each handler is
			// added only once and stays attached for the domain's life.
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
			Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
		}

		private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			try
			{
				// A failure while tracing is swallowed so that the event-log entry below is still
				// attempted.
				Trace.WriteLine(e.ToString());
			}
			catch
			{ 
			}

			EventLog.WriteEntry ("CC9000_Intellex_Client", e.Exception.ToString(), EventLogEntryType.Error);
		}

		/// <summary>
		/// Tells the Navigation Pane what type of objects should be added
		/// </summary>
		/// <returns>A Type array of supported objects</returns>
		/// <remarks>
		///		<seealso cref="SupportedTypesForNode(Type,ObjectKey)"/>
		/// </remarks>
		public override Type[] SupportedTypesForNode(Type node)
		{
			// A null node stands for the tree root. Tracing it: null gives VideoFolder,
			// VideoFolder gives VideoServer, VideoServer gives VideoCamera, and a VideoCamera node
			// falls through to null.
			if (node == null)
			{
				return new Type[]{ typeof(VideoFolder)};
			}
			else if (node == typeof(VideoFolder))
			{
				return new Type[]{ typeof(VideoServer)};
			}
			else if( node == typeof(VideoServer) )
			{
				return new Type[]{ typeof(VideoCamera)};
			}

			return null;
		}

		/// <summary>
		/// The key is not read; the result is the same mapping as the single-argument overload.
		/// </summary>
		public override Type[] SupportedTypesForNode(Type node, ObjectKey key)
		{
			if (node == null)
			{
				return new Type[] { typeof(VideoFolder) };
			}
			else if (node == typeof(VideoFolder))
			{
				return new Type[] { typeof(VideoServer) };
			}
			else if (node == typeof(VideoServer))
			{
				return new Type[] { typeof(VideoCamera) };
			}

			return null;
		}

		public override Type[] SupportedTypesForCreation(Type node)
		{
			// Delegating keeps creation in step with display: a node can create exactly the child
			// types it shows.
			return SupportedTypesForNode(node);
		}
		
		public override string DisplayTextForClassFolder(Type node)
		{
			if (node == typeof(VideoServer))
			{
				return Resources.IVideoServerClassFolderText;
			}
			if (node == typeof(VideoCamera))
			{
				return Resources.IVideoCameraClassFolderText;
			}
			// Any other type, VideoFolder included, gets an empty caption.
			return string.Empty;
		}

		public override ImageList ClassFoldersImageList
		{
			get
			{
				// A new list is built on every get, and no images are added to it.
				ImageList imageList = new ImageList();

				imageList.ColorDepth = ColorDepth.Depth32Bit;

				LanneDex.CrossFire.Common.ObjectDefinitions.ICurrentLicense license = ClientComponentsManager.TheCurrentLicense;
				return imageList;
			}
		}

		#region CrossFireTreeExtender implementation
		public override HardwareTreeType SupportedTreeType
		{
			get
			{
				return HardwareTreeType.FullTree;
			}
		}
		#endregion

		private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			try
			{
				// If tracing or the event-log write throws, the catch traces again, so a failed
				// log write leaves two trace lines.
				IntellexClientTrace.WriteLine(e.ToString());
			
				EventLog.WriteEntry ("CC9000_Intellex_Client", e.ExceptionObject.ToString(), EventLogEntryType.Error);
			}
			catch
			{
				IntellexClientTrace.WriteLine(e.ToString());
			}
		}
	}
}
