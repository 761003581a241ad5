/*
 * Adds VideoEdge4 servers and cameras to a folder-type navigation tree. The root holds video
 * folders, folders hold VideoEdge4 servers, and servers hold cameras. The creation menu offers the
 * same child types that browsing shows. A static constructor hooks process-wide handlers that
 * write unhandled exceptions to the Windows event log.
 */
using System;
using System.Diagnostics;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using CalmeLio.Client.VideoEdge4.ClientComponent;
using CalmeLio.Common.VideoEdge4.Objects;

namespace CalmeLio.Client.VideoEdge4.Navigation
{
	public class VideoEdge4TreeExtender : CrossFireTreeExtender
	{
		/// <summary>
		/// Runs once per AppDomain, before the type is first used, so the handlers are registered a
		/// single time however many extenders are created.
		/// </summary>
		static VideoEdge4TreeExtender()
		{
			System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
		}

		static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			EventLog.WriteEntry("CC9000_VE4_Client", e.Exception.ToString(), EventLogEntryType.Error);
		}

		#region CrossFireTreeExtender (NavigatorFramework)

		public override Type[] SupportedTypesForNode(Type node)
		{
			// A null node stands for the tree root, whose only child type is the video folder.
			if (node == null)
			{
				return new Type[] {typeof(LanneDex.CrossFire.Common.VideoObjects.VideoFolder)};
			}
			if (node == typeof(LanneDex.CrossFire.Common.VideoObjects.VideoFolder))
			{
				return new Type[] { typeof(VideoEdge4VideoServer) };
			}
			if (node == typeof(VideoEdge4VideoServer))
			{
				return new Type[] { typeof(VideoEdge4VideoCamera) };
			}
			// Any other type, including cameras, gets null, which makes cameras leaves.
			return null;
		}

		/// <summary>
		/// The key is not consulted, so this gives the same answers as the one-argument overload.
		/// </summary>
		public override Type[] SupportedTypesForNode(Type node, ObjectKey key)
		{
			if (node == null)
			{
				return new Type[] { typeof(LanneDex.CrossFire.Common.VideoObjects.VideoFolder) };
			}
			if (node == typeof(LanneDex.CrossFire.Common.VideoObjects.VideoFolder))
			{
				return new Type[] { typeof(VideoEdge4VideoServer) };
			}
			if (node == typeof(VideoEdge4VideoServer))
			{
				return new Type[] { typeof(VideoEdge4VideoCamera) };
			}
			return null;
		}

		public override Type[] SupportedTypesForCreation(Type node)
		{
			// Anything the tree shows as a child at a level can also be created at that level.
			return this.SupportedTypesForNode(node);
		}

		public override string DisplayTextForClassFolder(Type node)
		{
			if (node == typeof(VideoEdge4VideoServer))
			{
				return Properties.Resources.NVideoServerClassFolderText;
			}

			if (node == typeof(VideoEdge4VideoCamera))
			{
				return Properties.Resources.NVideoCameraClassFolderText;
			}
            
			// Types without a class folder get empty text.
			return String.Empty;
		}

		public override System.Windows.Forms.ImageList ClassFoldersImageList
		{
			get
			{
				// Each read builds a new list and adds no images.
				System.Windows.Forms.ImageList imageList = new System.Windows.Forms.ImageList();
				imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;

				LanneDex.CrossFire.Common.ObjectDefinitions.ICurrentLicense license = ClientComponentsManager.TheCurrentLicense;

				return imageList;
			}
		}

		public override HardwareTreeType SupportedTreeType
		{
			get { return HardwareTreeType.Folder; }
		}

		#endregion CrossFireTreeExtender (NavigatorFramework)
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
			// If tracing or the event-log write throws, the catch repeats only the trace write.
			try
            {
                VideoEdge4ClientTrace.WriteLine(e.ToString());
                EventLog.WriteEntry("CC9000_VE4_Client", e.ExceptionObject.ToString(), EventLogEntryType.Error);
            }
            catch
            {
				VideoEdge4ClientTrace.WriteLine(e.ToString());
            }
        }
    }
}
