/*
 * Measures round-trip time by ICMP ping from this server to the database server and to every other
 * application server. It returns one result object per target with tries, successes, and the
 * summed and maximum round-trip time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.NetworkInformation;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
	internal class PingPerformanceTest : IPerformanceTest
	{
		private static CoreDSO PingTest(string srvrName, string testname)
		{
			var dso = new CoreDSO();
			var ping = new Ping();
			int success = 0;
			long totalTime = 0;
			long maxTime = 0;

			dso["Name"] = $"{testname} ({srvrName})";
			byte[] buffer = new byte[1000];
			int tries = 0;
			Stopwatch stopwatch = new Stopwatch();
			// Up to 100 pings of 1000 bytes with a 600 ms timeout each; the stopwatch only runs
			// around Send, so the loop ends once send time totals over 3 seconds.
			for (int i = 0; i < 100; i++)
			{
				try
				{
					tries++;
					stopwatch.Start();
					PingReply reply = ping.Send(srvrName, 600, buffer);
					stopwatch.Stop();
					if (reply.Status == IPStatus.Success)
					{
						success++;
						// Only successful replies add to SuccessTime and MaxTime; failures and
						// exceptions count in Tries alone.
						totalTime += reply.RoundtripTime;
						maxTime = Math.Max(maxTime, reply.RoundtripTime);
					}
					else
						Trace.WriteLine($"ping {srvrName} fail: {reply.Status.ToString()}");
				}
				catch (Exception ex)
				{
					Trace.WriteLine($"ping {srvrName} fail: {ex.ToString()}");
				}
				if (stopwatch.ElapsedMilliseconds > 3000)
					break;
			}

			dso["Tries"] = tries;
			dso["Success"] = success;
			dso["SuccessTime"] = totalTime;
			dso["MaxTime"] = maxTime;
			dso["TimePerSecond"] = 1000L;

			return dso;
		}

		public List<INotifier> TestResult
		{
			// Runs all pings again on every read of the property.
			get
			{
				CoreDSO dso = PingTest(SynchronizationServices.SyncProvider.GetDBServerName(), "PingSQLServer");

				List<INotifier> result = new List<INotifier>();
				result.Add(dso);
				var SAS = ApplicationServerClient.Instance.ApplicationServers;
				foreach (ObjectKey key in SAS.Keys)
				{
					CoreApplicationServer server = SAS[key] as CoreApplicationServer;
					if (server != null && !server.IsOurServer())
					{
						Uri uri = new Uri(server.Uri);
						dso = PingTest(uri.DnsSafeHost, "PingAppServer");
						result.Add(dso);
					}
				}

				return result;
			}
		}
	}
}
