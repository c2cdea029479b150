/*
 * Shows two notification windows and pumps the message loop for two seconds so their timers can
 * run. It then checks where each window ended up on the primary screen.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FormsLibrary;
using Xunit;

namespace Forms.Tests
{
    public class BalloonTests
    {
        [Fact]
        public void NoticeBalloonSlidesUpFromTheBottomTaskbarAtTheRight()
        {
            using (var balloon = new DocumentReceivedBalloonForm { Message = "Получен документ 1" })
            {
                balloon.BallonShow();
                // DoEvents handles pending window messages, timer ticks among them, between 5 ms
                // sleeps; without this loop no such message is handled on the test thread.
                for (DateTime end = DateTime.Now.AddSeconds(2); DateTime.Now < end; Thread.Sleep(5))
                {
                    Application.DoEvents();
                }

                Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
                Assert.True(balloon.Visible);
                Assert.Equal(workingArea.Width - balloon.Width, balloon.Left);
                // The bottom may pass the working area by up to 9 pixels: for a height of 1040,
                // any Bottom from 1040 to 1049 passes.
                Assert.InRange(balloon.Bottom, workingArea.Height, workingArea.Height + 9);
                balloon.Close();
            }
        }

        [Fact]
        public void InformationMessageRisesIntoViewWithItsText()
        {
            new FormsLibrary.Balloon.DefaultWindowNotifier().InformationMessage("Документ сохранён");
            for (DateTime end = DateTime.Now.AddSeconds(2); DateTime.Now < end; Thread.Sleep(5))
            {
                Application.DoEvents();
            }

            // Single throws unless exactly one BalloonForm is open.
            using (var balloon = Application.OpenForms.OfType<FormsLibrary.Balloon.BalloonForm>().Single())
            {
                Assert.True(balloon.Visible);
                Assert.Equal("Документ сохранён", balloon.Controls.OfType<Label>().Single().Text);
                Assert.True(Screen.PrimaryScreen.WorkingArea.Contains(balloon.Bounds));
                balloon.Close();
            }
        }
    }
}
