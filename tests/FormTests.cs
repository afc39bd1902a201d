/*
 * NUnit tests drive the main window through Bench, reaching its private controls and handlers by
 * reflection. A test connects to the port that a controller process reports, sends it state lines,
 * then pumps messages until the display changes. Most tests share one form and must leave it
 * disconnected. The unplug test uses its own form and disposes of it. Message boxes are closed
 * automatically and their text is collected in Bench.Messages, which SetUp empties before each
 * test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace Mini_RC.Tests
{
    [TestFixture]
    public class FormTests
    {
        // 键位字节的每一位对应的指示图：byte 5 和 byte 6，从 bit 7 到 bit 0。
        static readonly String[] Byte5Keys = { "pictureBoxK", "pictureBoxL", "pictureBoxE", "pictureBoxG", "pictureBoxC", "pictureBoxD", "pictureBoxA", "pictureBoxB" };
        /// <summary>
        /// Index 7 - bit gives the box for that bit, so element 0 is bit 7. For example, 0xc9 (bits
        /// 7, 6, 3, 0) shows pictureBoxK, L, C and B.
        /// </summary>
        static readonly String[] Byte6Keys = { "pictureBoxN", "pictureBoxQ", "pictureBoxO", "pictureBoxP", "pictureBoxJ", "pictureBoxM", "pictureBoxH", "pictureBoxI" };

        [SetUp]
        public void ClearMessages()
        {
            // Messages is static and would otherwise carry boxes from earlier tests into this
            // test's assertions.
            Bench.Messages.Clear();
        }

        [Test]
        public void StartShowsTheWindowWithItsResources()
        {
            Form form = Bench.Shared;

            Assert.IsTrue(form.Visible);
            Assert.AreEqual("Mini RC调试器1.1", form.Text);
            Assert.AreEqual(new Size(639, 389), form.BackgroundImage.Size);
            Assert.IsNotNull(form.Icon);
            Assert.AreEqual(new Size(45, 45), Bench.Get<PictureBox>(form, "pictureBoxRL").Image.Size);
            Assert.AreEqual(new Size(45, 45), Bench.Get<PictureBox>(form, "pictureBoxRR").Image.Size);
        }

        [Test]
        public void PortDropDownListsTheRegisteredPortsSorted()
        {
            Form form = Bench.Shared;
            ComboBox ports = Bench.Get<ComboBox>(form, "comboBox_COM");

            // The registry lives in a fresh temp directory: the key is a folder and each value is
            // a file named after the value, holding its data.
            String key = Path.Combine(Bench.NewRegistry(), "HKEY_LOCAL_MACHINE/Hardware/DEVICEMAP/SERIALCOMM");
            Directory.CreateDirectory(key);
            File.WriteAllText(Path.Combine(key, "VCP0"), "/dev/ttyUSB1");
            File.WriteAllText(Path.Combine(key, "VCP1"), "/dev/ttyACM0");
            Bench.Raise(form, "comboBox_COM_DropDown");
            // Sorting goes by port path, not value name: VCP1's /dev/ttyACM0 comes before VCP0's
            // /dev/ttyUSB1.
            CollectionAssert.AreEqual(new[] { "/dev/ttyACM0", "/dev/ttyUSB1" }, ports.Items.Cast<String>().ToArray());

            // No SERIALCOMM key: the list opens empty, with no error.
            Bench.NewRegistry();
            // The new registry has no SERIALCOMM folder, so the drop-down must clear its earlier
            // items.
            Bench.Raise(form, "comboBox_COM_DropDown");
            Assert.AreEqual(0, ports.Items.Count);
            CollectionAssert.IsEmpty(Bench.Messages);
        }

        [Test]
        public void ConnectAndDisconnect()
        {
            Form form = Bench.Shared;
            Button connect = Bench.Get<Button>(form, "connect");
            ComboBox ports = Bench.Get<ComboBox>(form, "comboBox_COM");

            // Disposing closes the controller's input, so it exits even when an assert fails.
            using (Controller controller = new Controller())
            {
                Bench.Connect(form, controller.Port);
                Assert.AreEqual("断开连接", connect.Text);
                Assert.IsFalse(ports.Enabled);

                Bench.Disconnect(form);
                Assert.AreEqual("连接设备", connect.Text);
                Assert.IsTrue(ports.Enabled);
            }
        }

        [Test]
        public void ConnectWithoutPortShowsTheErrorAndStaysDisconnected()
        {
            Form form = Bench.Shared;
            Button connect = Bench.Get<Button>(form, "connect");

            // An empty port name makes the connect fail; the resulting box is closed by Bench's
            // timer and recorded.
            Bench.Get<ComboBox>(form, "comboBox_COM").Text = "";
            connect.PerformClick();
            CollectionAssert.AreEqual(new[] { "设备连接异常" }, Bench.Messages);
            Assert.AreEqual("连接设备", connect.Text);
            Assert.IsTrue(Bench.Get<ComboBox>(form, "comboBox_COM").Enabled);
        }

        [Test]
        public void LiveDisplayShowsSticksAndEveryHeldKey()
        {
            Form form = Bench.Shared;
            PictureBox left = Bench.Get<PictureBox>(form, "pictureBoxRL");
            PictureBox right = Bench.Get<PictureBox>(form, "pictureBoxRR");

            using (Controller controller = new Controller())
            {
                Bench.Connect(form, controller.Port);
                try
                {
                    // Right stick (-128, 127), left stick (100, -8); several keys in each byte, both sticks pressed.
                    controller.Send("80 7f 64 f8 c9 5a c0");
                    // The display updates on its own, so the test first waits for one value from
                    // this packet. The left stick gets 0x64 = 100 on x and 0xf8 = -8 on y.
                    Assert.IsTrue(Bench.Until(() => left.Location == new Point(187, 173)), "left stick at " + left.Location);
                    Bench.Until(() => false, 100);   // 再刷新几次，显示完整的一包
                    Assert.AreEqual(new Point(309, 183), right.Location);
                    AssertKeys(form, 0xc9, 0x5a);
                    // The last byte, 0xc0, sets bits 7 and 6, and the pressed sticks are expected
                    // to hide their pictures.
                    Assert.IsFalse(left.Visible);
                    Assert.IsFalse(right.Visible);

                    // The other keys held, the sticks released.
                    controller.Send("00 00 00 00 36 a5 00");
                    // Visibility is awaited here because the sticks' locations change back only
                    // after this packet is read.
                    Assert.IsTrue(Bench.Until(() => left.Visible), "left stick hidden");
                    Bench.Until(() => false, 100);
                    // With both left axes at zero, the left stick is expected at (162, 171).
                    Assert.AreEqual(new Point(162, 171), left.Location);
                    Assert.IsTrue(right.Visible);
                    // 0x36 and 0xa5 are the complements of 0xc9 and 0x5a, so every one of the 16
                    // key boxes must flip.
                    AssertKeys(form, 0x36, 0xa5);
                }
                finally
                {
                    // Disconnecting here keeps the shared form ready for the next test's connect,
                    // even after a failed assert.
                    Bench.Disconnect(form);
                }
            }
        }

        static void AssertKeys(Form form, int byte5, int byte6)
        {
            for (int bit = 7; bit >= 0; bit--)
            {
                // Each bit is checked as both set and clear across the two packets, so any swapped
                // picture name fails.
                Assert.AreEqual((byte5 >> bit & 1) == 1, Bench.Get<PictureBox>(form, Byte5Keys[7 - bit]).Visible, "byte 5 bit " + bit);
                Assert.AreEqual((byte6 >> bit & 1) == 1, Bench.Get<PictureBox>(form, Byte6Keys[7 - bit]).Visible, "byte 6 bit " + bit);
            }
        }

        [Test]
        public void SetTypeComesBackInTheLabel()
        {
            Form form = Bench.Shared;
            Label label = Bench.Get<Label>(form, "label");

            using (Controller controller = new Controller())
            {
                Bench.Connect(form, controller.Port);
                try
                {
                    Bench.Get<ComboBox>(form, "comboBoxSet").SelectedItem = "Scratch";
                    Bench.Get<Button>(form, "buttonSet").PerformClick();
                    // The label changes only after the controller answers, so it is polled rather
                    // than read at once.
                    Assert.IsTrue(Bench.Until(() => label.Text == "Scratch"), "label reads " + label.Text);
                }
                finally
                {
                    Bench.Disconnect(form);
                }
            }
        }

        [Test]
        public void UnpluggedControllerShowsTheErrorAndReconnects()
        {
            // A form of its own, so that a reconnect that fails leaves the shared form as it was.
            Form form = Bench.Show();
            Button connect = Bench.Get<Button>(form, "connect");
            try
            {
                // The controller is not in a using block, because it is disposed midway to unplug
                // it.
                Controller controller = new Controller();
                Bench.Connect(form, controller.Port);
                Assert.AreEqual("断开连接", connect.Text);

                controller.Dispose();
                // The form finds the lost port by itself. It is expected to show 设备连接异常, return
                // the button to 连接设备 and re-enable the port list.
                Assert.IsTrue(Bench.Until(() => connect.Text == "连接设备"), "still " + connect.Text);
                Assert.Contains("设备连接异常", Bench.Messages);
                Assert.IsTrue(Bench.Get<ComboBox>(form, "comboBox_COM").Enabled);

                // Plugged in again: the port was closed with the error, so it opens again and the controller shows.
                Bench.Messages.Clear();
                // The variable is reused, so the using block disposes of the second controller.
                using (controller = new Controller())
                {
                    Bench.Connect(form, controller.Port);
                    // Byte 2 is 0x10 = 16, which should move the left stick from x 162 to 166.
                    controller.Send("00 00 10 00 00 00 00");
                    Assert.IsTrue(Bench.Until(() => Bench.Get<PictureBox>(form, "pictureBoxRL").Location == new Point(166, 171)), "left stick did not move");
                    Assert.AreEqual("断开连接", connect.Text);
                    CollectionAssert.IsEmpty(Bench.Messages);
                    Bench.Disconnect(form);
                }
            }
            finally
            {
                // The form is disposed even when the test fails, so no extra window stays open.
                form.Dispose();
            }
        }
    }
}
