/*
 * Tests ChartView in an NUnit fixture where each test gets a new chart that keeps at most three
 * values. The tests feed numbers through Add and check the max, average and minimum the chart
 * reports, and how SetMax, NullAsMinimum and Reset change them. The paint tests call the protected
 * OnPaint through reflection onto a bitmap and count the coloured pixels it leaves.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace PCinfo
{
  [TestFixture]
  public class ChartViewTest
  {
    ChartView chart;

    [SetUp]
    public void Create()
    {
      chart = new ChartView();
      chart.MaxValues = 3;
    }

    [TearDown]
    public void Free()
    {
      chart.Dispose();
    }

    [Test]
    public void AverageCountsEveryValueAndBufferKeepsTheLast()
    {
      chart.Add(1);
      chart.Add(9);
      chart.Add(1);
      chart.Add(1);
      // With room for three values, the buffer now holds 9, 1, 1, so the 9 is still there.
      Assert.AreEqual(9, chart.getMax());
      chart.Add(1);
      // The fifth value pushes the 9 out, but the average covers all five: (1+9+1+1+1)/5 = 13/5 =
      // 2.6.
      Assert.AreEqual(2.6, chart.getAvg(), 1e-9);
      // The buffer holds only 1s, yet the expected max is 2.6 and not 1.
      Assert.AreEqual(2.6, chart.getMax(), 1e-9);  // the 9 has left the buffer, the average stays
    }

    [Test]
    public void SetMaxOverridesTheValues()
    {
      chart.SetMax(100);
      chart.Add(150);
      // The fixed max of 100 is reported even after a larger value of 150 is added.
      Assert.AreEqual(100, chart.getMax());
    }

    [Test]
    public void MinimumIsZeroOrTheSmallestValue()
    {
      chart.Add(5);
      chart.Add(7);
      // By default the minimum is 0 even though the smallest value added is 5.
      Assert.AreEqual(0, chart.getMin());
      chart.NullAsMinimum = false;
      Assert.AreEqual(5, chart.getMin());
    }

    [Test]
    public void ResetStartsValuesAndAverageOver()
    {
      chart.NullAsMinimum = false;
      chart.Add(9);
      chart.Add(1);
      chart.Reset();
      Assert.AreEqual(0, chart.getAvg());
      chart.Add(4);
      // After Reset the 9 and the 1 no longer count, so one value of 4 sets the average, max and
      // minimum alike.
      Assert.AreEqual(4, chart.getAvg());
      Assert.AreEqual(4, chart.getMax());
      Assert.AreEqual(4, chart.getMin());
    }

    // Counts the pixels of a paint of the chart on black, in its top left width x height, that are drawn in that color (color1 blue, color2 red)
    int PaintedPixels(Predicate<Color> drawn, int width = 90, int height = 90)
    {
      chart.color1 = Color.Blue;
      chart.color2 = Color.Red;
      chart.Size = new Size(90, 90);
      int n = 0;
      // The paint is always 90x90; width and height only limit the area counted.
      using (Bitmap b = new Bitmap(90, 90))
      using (Graphics g = Graphics.FromImage(b)) {
        g.Clear(Color.Black);
        // OnPaint is protected, so it is invoked through reflection with a Graphics on the bitmap
        // instead of the screen.
        typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance)
          .Invoke(chart, new object[] { new PaintEventArgs(g, new Rectangle(0, 0, 90, 90)) });
        for (int x = 0; x < width; x++) {
          for (int y = 0; y < height; y++) {
            if (drawn(b.GetPixel(x, y))) n++;
          }
        }
      }
      return n;
    }

    [Test]
    public void PaintNeedsTwoValues()
    {
      chart.Add(2);
      // With a single value, nothing at all differs from the black background.
      Assert.AreEqual(0, PaintedPixels(delegate(Color c) { return c.ToArgb() != Color.Black.ToArgb(); }));
      chart.Add(8);
      Assert.That(PaintedPixels(delegate(Color c) { return c.R > 0; }), Is.GreaterThan(0));
    }

    [Test]
    public void PaintSpansTheRangeAndTheWidth()
    {
      chart.NullAsMinimum = false;
      chart.Add(50);
      chart.Add(60);  // the 60 is plotted at the top
      // Only the top 10 rows are counted, so the larger value must be drawn near the top edge.
      Assert.That(PaintedPixels(delegate(Color c) { return c.R > 0; }, 90, 10), Is.GreaterThan(0));
      chart.MaxValues = 200;  // more values than pixels
      for (int i = 0; i < 40; i++) {
        chart.Add(i % 2 * 10);
      }
      Assert.That(PaintedPixels(delegate(Color c) { return c.R > 0; }, 80, 90), Is.GreaterThan(0));
    }
  }
}
