/*
 * Checks that a NetworkInfo on interface "lo" reports non-zero current and average rates while
 * datagrams flow over loopback. LoopbackTraffic also feeds MainFormTest's tray icon test.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NUnit.Framework;

namespace PCinfo
{
  [TestFixture]
  public class NetworkInfoTest
  {
    // Sends datagrams over 127.0.0.1 from a background thread until the returned event is set
    public static ManualResetEvent LoopbackTraffic()
    {
      ManualResetEvent stop = new ManualResetEvent(false);
      // Port 0 lets the system pick a free port, and the sender reads it back from LocalEndPoint.
      UdpClient receiver = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
      UdpClient sender = new UdpClient();
      byte[] data = new byte[8192];
      new Thread(delegate() {
        // Sends at least once, then waits up to 1 ms between 8192-byte datagrams until the event
        // is set.
        do {
          sender.Send(data, data.Length, (IPEndPoint) receiver.Client.LocalEndPoint);
        } while (!stop.WaitOne(1));
        sender.Close();
        receiver.Close();
      }) { IsBackground = true }.Start();
      return stop;
    }

    [Test]
    public void LoopbackTrafficRaisesRatesAndAverages()
    {
      NetworkInfo info = new NetworkInfo("lo");
      ManualResetEvent stop = LoopbackTraffic();
      try {
        Thread.Sleep(1200);
        Assert.That(info.UpRate, Is.GreaterThan(0));
        Assert.That(info.DownRate, Is.GreaterThan(0));
        // The averages are checked later, after about 3.2 seconds of traffic in all.
        Thread.Sleep(2000);
        Assert.That(info.AvgUpRate, Is.GreaterThan(0));
        Assert.That(info.AvgDownRate, Is.GreaterThan(0));
      } finally {
        stop.Set();
      }
    }
  }
}
