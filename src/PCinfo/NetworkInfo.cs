/*
 * Turns one adapter's Network Interface byte counters into KB/s rates on a 500 ms timer shared by
 * all instances. The last six readings are kept in ring buffers to give a smoothed rate.
 */
using System.Timers;
using System.Diagnostics;

namespace PCinfo
{
	public class NetworkInfo
	{
		private PerformanceCounter uploadCounter;
		private PerformanceCounter downloadCounter;
		private long uploadBytes;
		private long downloadBytes;
		/// <summary>
		/// Static, so every instance and the form use one timer; each constructor adds its own
		/// handler and enables it.
		/// </summary>
		private static System.Timers.Timer timer = new System.Timers.Timer(500);
		double[] arAvgUpload = new double[6];
		double[] arAvgDownload = new double[6];
		uint iAvg;
		bool bAvg;

		public NetworkInfo(string name)
		{
			uploadCounter = new PerformanceCounter("Network Interface", "Bytes Sent/sec", name);
			downloadCounter = new PerformanceCounter("Network Interface", "Bytes Received/sec", name);
			uploadBytes = uploadCounter.NextSample().RawValue;
			downloadBytes = downloadCounter.NextSample().RawValue;
			// Starting at 2 means the third tick reaches slot 5, which turns averaging on.
			iAvg = 2;
			bAvg = false;
			timer.Elapsed += new ElapsedEventHandler(OnTimer);
			timer.Enabled = true;
		}

    public System.Timers.Timer StaticTimer {
      get {
        return timer;
      }
    }
    
    public double UpRate
		{
			get
			{
				return arAvgUpload[iAvg];
			}
		}

    public double DownRate
    {
      get
      {
        return arAvgDownload[iAvg];
      }
    }

		public double AvgUpRate
		{
			get
			{
				// Until slot 5 is first reached this returns the latest reading; after that it
				// averages all six slots, and slots 0-2 hold zeros until later ticks fill them.
				if(bAvg) {
					double sum = 0;
					foreach (double d in arAvgUpload) {
						sum += d;
					}
					return (sum / arAvgUpload.Length);
				} else {
					return arAvgUpload[iAvg];
				}
			}
		}

		public double AvgDownRate
		{
			get
			{
				if(bAvg) {
					double sum = 0;
					foreach (double d in arAvgDownload) {
						sum += d;
					}
					return (sum / arAvgDownload.Length);
				} else {
					return arAvgDownload[iAvg];
				}
			}
		}

    private void OnTimer(object source, ElapsedEventArgs e)
    {
			long currentUploadBytes;
			long currentDownloadBytes;

			currentUploadBytes = uploadCounter.NextSample().RawValue;
			currentDownloadBytes = downloadCounter.NextSample().RawValue;

			iAvg = (iAvg == (arAvgUpload.Length - 1)) ? 0 : iAvg + 1;
			if (iAvg == (arAvgUpload.Length - 1)) bAvg = true;

			// The raw values are differenced as running byte totals, and doubling the change over
			// one 500 ms tick gives bytes per second; e.g. 51200 bytes gives 2 * 51200 / 1024 =
			// 100 KB/s.
			arAvgUpload[iAvg] = ((2 * (currentUploadBytes - uploadBytes)) / 1024.0);
			arAvgDownload[iAvg]= ((2 * (currentDownloadBytes - downloadBytes)) / 1024.0);
			uploadBytes = currentUploadBytes;
			downloadBytes = currentDownloadBytes;
		}

	}
}
