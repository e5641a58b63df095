using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Solnelor.Tests
{
    /// <summary>
    /// The project's input and graph controls, built on a form that is not shown.
    /// </summary>
    public class ControlTests
    {
        /// <summary>
        /// Paints the graph, placed on Form, onto a white bitmap of its size through its OnPaint.
        /// </summary>
        private static Bitmap Painted(Form Form, Control Graph, out Graphics Surface)
        {
            Form.Controls.Add(Graph);
            Bitmap bitmap = new Bitmap(Graph.Width, Graph.Height);
            Surface = Graphics.FromImage(bitmap);
            Surface.Clear(Color.White);
            typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Graph, new object[] { new PaintEventArgs(Surface, new Rectangle(Point.Empty, Graph.Size)) });
            return bitmap;
        }

        [Fact]
        public void Inputs_GiveTheShownDateAndTakeTimesAsTyped()
        {
            // Before any focus, the date control gives the date that its picker shows.
            CDate.CInDate date = new CDate.CInDate();
            Assert.Equal(DateTime.Today, date.daDate.Date);

            CTime.CInTime time = new CTime.CInTime();
            time.SetTime(15, 30, 0);
            int hh = 0, mm = 0, ss = 0;
            Assert.True(time.GetTime(ref hh, ref mm, ref ss));
            Assert.Equal(new[] { 15, 30, 0 }, new[] { hh, mm, ss });
            DateTimePicker picker = FrmMainTests.Ctl<DateTimePicker>(time, "txtTime");
            // Mono formats the picker's text once it has a handle.
            Assert.NotEqual(IntPtr.Zero, picker.Handle);
            Assert.Equal("15:30", picker.Text);

            // The time format takes the ':' between hours and minutes.
            CCode.CInCode code = new CCode.CInCode();
            code.TextFormatKbn = 5;
            KeyPressEventArgs key = new KeyPressEventArgs(':');
            code.GetType().GetMethod("txtCode_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(code, new object[] { null, key });
            Assert.False(key.Handled);
        }

        [Fact]
        public void Combo_KeepsTheCodesAddedBeforeItLoads()
        {
            CCombo.CCombo combo = new CCombo.CCombo();
            combo.ComboAdd("男", "1");
            FrmMainTests.Call(combo, "CCombo_Load");

            combo.ComboSelect(0);
            Assert.Equal("1", combo.ComboSelectCodeGet());
        }

        [Fact]
        public void Graphs_PaintOnTheGivenSurfaceAndLeaveItUsable()
        {
            CGraphRenge.CGraphRenge range = new CGraphRenge.CGraphRenge();
            range.AddList(0, 90, 80);
            range.AddList(60, 92, 82);
            CGraphData trend = new CGraphData();
            trend.AddList(0, 90, 80);
            trend.AddList(60, 92, 82);
            CGraphBand band = new CGraphBand();
            CGraphLine.CGraphList line = new CGraphLine.CGraphList();
            line.AddList(90, 0);
            line.AddList(92, 60);

            Form form = new Form();
            foreach (Control graph in new Control[] { range, trend, band, line })
            {
                graph.Size = new Size(300, 200);
                Graphics g;
                using (Bitmap bitmap = Painted(form, graph, out g))
                {
                    // The frame is on the bitmap, and the surface still takes drawing.
                    Assert.NotEqual(Color.White.ToArgb(), bitmap.GetPixel(30, 50).ToArgb());
                    g.FillRectangle(Brushes.Black, 0, 0, 1, 1);
                    g.Dispose();
                }
            }
        }

        [Fact]
        public void LineGraph_GivesTheElapsedTimeOnItsSecondRow()
        {
            Form form = new Form();
            int[][] rows = new int[2][];
            for (int i = 0; i < 2; i++)
            {
                CGraphLine.CGraphList line = new CGraphLine.CGraphList();
                line.Size = new Size(300, 200);
                line.BtomMargin = 60;
                line.XTitleLine = 2;
                line.StartTimeVal = new DateTime(2026, 12, 1, 9 + 5 * i, 0, 0);
                Graphics g;
                using (Bitmap bitmap = Painted(form, line, out g))
                {
                    // The second row lies one text height below the first, under the plot.
                    int top = 200 - 60 + 5 + (int)Math.Ceiling(g.MeasureString("00:00", line.Font).Height) + 1;
                    rows[i] = new int[300 * (200 - top)];
                    for (int y = top; y < 200; y++)
                        for (int x = 0; x < 300; x++)
                            rows[i][(y - top) * 300 + x] = bitmap.GetPixel(x, y).ToArgb();
                    g.Dispose();
                }
            }
            // Started five hours apart, both show the same elapsed times.
            Assert.Equal(rows[0], rows[1]);
        }
    }
}
