// Stand-in for the phone-connection library's extended interface, through which a manual test is
// run on the phone. It does what a phone does with the test data it is sent: it asks to be made
// ready to power on, then reports each step of the test as progress. The device is not rebuilt.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Xml;

namespace Nokia.Omsi.Extended.v10
{
    using Nokia.Omsi.Data;

    public class OmsiExtended
    {
        private const int StepPauseMilliseconds = 300;

        public event EventHandler<UserInteractionEventArgs> UserInteractionEvent;

        public event EventHandler<ProgressEventArgs> PhoneManualTestProgress;

        /// <summary>
        /// Runs the test in data, in the form &lt;xml&gt;&lt;test name=...&gt;steps&lt;/test&gt;&lt;/xml&gt;,
        /// each step an element such as Input; blocks until the last step is done.
        /// </summary>
        public void PhoneManualTest(Connection connection, byte[] data)
        {
            if (connection == null || !connection.IsOpen)
            {
                throw new InvalidOperationException("The phone is not connected.");
            }

            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            var document = new XmlDocument { XmlResolver = null };
            document.LoadXml(Encoding.ASCII.GetString(data));
            XmlNode test = document.SelectSingleNode("/xml/test");
            if (test == null)
            {
                throw new FormatException("The test data holds no test element.");
            }

            var prompt = new UserInteractionEventArgs(ChoiceSet.ReadyToPowerOn);
            EventHandler<UserInteractionEventArgs> interaction = this.UserInteractionEvent;
            if (interaction != null)
            {
                interaction(this, prompt);
            }

            if (prompt.ChoiceIdResult != ChoiceId.Ok)
            {
                throw new OperationCanceledException("The phone was not made ready to power on.");
            }

            var steps = new List<XmlElement>();
            foreach (XmlNode node in test.ChildNodes)
            {
                if (node is XmlElement)
                {
                    steps.Add((XmlElement)node);
                }
            }

            for (int i = 0; i < steps.Count; i++)
            {
                string text = steps[i].GetAttribute("messageText");
                EventHandler<ProgressEventArgs> progress = this.PhoneManualTestProgress;
                if (progress != null)
                {
                    progress(this, new ProgressEventArgs(text.Length > 0 ? text : steps[i].Name, (i + 1) * 100 / steps.Count));
                }

                Thread.Sleep(StepPauseMilliseconds);
            }
        }
    }
}
