using System;
using System.Windows.Forms;
using PELDEBEX.Library.CommonLibrary;
using Xunit;

namespace PELDEBEX.Tests
{
    /// <summary>
    /// The rules the viewer's texts and layout rest on.
    /// </summary>
    public class LibraryTests
    {
        /// <summary>
        /// Hours do not wrap at 24: 90061 s is 25 h 1 min 1 s.
        /// </summary>
        [Theory]
        [InlineData(0, "00:00:00")]
        [InlineData(3725, "01:02:05")]
        [InlineData(90061, "25:01:01")]
        public void FormatDurationGivesHoursMinutesAndSeconds(int seconds, string expected)
        {
            Assert.Equal(expected, Format.formatDuration(TimeSpan.FromSeconds(seconds)));
        }

        /// <summary>
        /// Sizes below 1024 stay in bytes. 3 &lt;&lt; 20 is 3,145,728 bytes, shown as "3 MB".
        /// </summary>
        [Theory]
        [InlineData(1023, "1023 B")]
        [InlineData(1024, "1 KB")]
        [InlineData(3L << 20, "3 MB")]
        public void FormatSizeStepsBy1024(long size, string expected)
        {
            Assert.Equal(expected, Format.FormatSize(size));
        }

        [Fact]
        public void AdjustToLeftKeepsControlsInsideTheirParent()
        {
            Panel parent = new Panel { ClientSize = new System.Drawing.Size(100, 50) };
            Control inside = new Control { Left = 10, Width = 30 }, over = new Control { Left = 90, Width = 30 }, wider = new Control { Left = 20, Width = 150 };
            parent.Controls.AddRange(new[] { inside, over, wider });

            Common.adjustToLeft(new[] { inside, over, wider });

            // A control past the right edge moves left to end at 100 (90 becomes 70). One wider
            // than its parent goes to 0.
            Assert.Equal(new[] { 10, 70, 0 }, new[] { inside.Left, over.Left, wider.Left });
        }
    }
}
