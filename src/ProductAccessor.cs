/*
 * Supplies the hardware test definitions and runs a chosen test on the connected product.
 * Definitions are parsed from an XML resource. Each Test element becomes a Test whose data is its
 * name and Input element, wrapped in a small XML document and encoded as bytes. RunHardwareTest
 * passes that data to the omsi extended interface. While the call lasts, it forwards that
 * interface's progress and user-interaction events as its own TestProgressChanged and
 * UserInteraction events.
 */
namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    using System.Xml;

    using Nokia.CareSuite.PlugIns.OmsiHardwareTest.Properties;
    using Nokia.CareSuite.ProductAdaptation;
    using Nokia.Omsi;
    using Nokia.Omsi.Data;
    using Nokia.Omsi.Extended.v10;

    internal sealed class ProductAccessor : IProductAccessor
    {
        #region Constants and Fields

        private readonly IOmsi omsi;

        #endregion

        #region Constructors and Destructors

        public ProductAccessor(IOmsi omsi)
        {
            if (omsi == null)
            {
                throw new ArgumentNullException("omsi", "Omsi cannot be null");
            }

            this.omsi = omsi;
        }

        #endregion

        #region Public Events

        public event EventHandler<UserInteractionEventArgs> UserInteraction;

        public event EventHandler<ProgressEventArgs> TestProgressChanged;

        #endregion

        #region Public Methods

        public ICollection<Test> RetrieveTestDefinitions()
        {
            // The list comes from a bundled resource, not from the product, so it is the same for
            // every connected product.
            string testDefinitions = Resources.ManualTestDefinitions;

            List<Test> testList = new List<Test>();

            var xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched. Malformed text makes
            // LoadXml throw XmlException.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(testDefinitions);
            // Matches Test elements at any depth, in document order.
            XmlNodeList tests = xmlDoc.GetElementsByTagName("Test");

            foreach (XmlNode test in tests)
            {
                var xmlElement = test as XmlElement;

                if (xmlElement != null)
                {
                    XmlAttribute nameAttribute = xmlElement.Attributes["name"];
                    // Each Test element is expected to hold a name attribute, a Details child and
                    // an Input child; a missing one throws instead of being skipped.
                    XmlNode parametersElement = xmlElement.GetElementsByTagName("Input")[0];
                    string testName = nameAttribute.Value;
                    byte[] testData = CreateTestData(testName, parametersElement);
                    var createdTest = new Test(testName, xmlElement.GetElementsByTagName("Details")[0].InnerText, testData);
                    testList.Add(createdTest);
                }
            }

            // Read-only so callers cannot change the list; with no Test elements it is empty, not
            // null.
            return testList.AsReadOnly();
        }

        public void RunHardwareTest(Test test)
        {
            if (test == null)
            {
                throw new ArgumentNullException("test");
            }

            // The connection and extended interface are fetched anew for each run.
            Connection connection = this.omsi.GetConnection();
            OmsiExtended extended = this.omsi.GetExtended();

            // Handlers are attached before the call so events raised during the test are
            // forwarded. The finally block removes them even when the test throws, so repeated
            // runs do not stack handlers.
            extended.UserInteractionEvent += this.HandleUserInteractionEvent;
            extended.PhoneManualTestProgress += this.HandlePhoneManualTestProgress;

            try
            {
                extended.PhoneManualTest(connection, test.TestData);
            }
            finally
            {
                extended.PhoneManualTestProgress -= this.HandlePhoneManualTestProgress;
                extended.UserInteractionEvent -= this.HandleUserInteractionEvent;
            }
        }

        #endregion

        #region Methods

        private static byte[] CreateTestData(string testName, XmlNode parameters)
        {
            // Wraps the stored parameters, for example name "Vibra" gives <xml><test
            // name="Vibra"><Input … /></test></xml>. The name is inserted as is, without escaping.
            string testData = string.Format(
                CultureInfo.InvariantCulture, "<xml><test name=\"{0}\">{1}</test></xml>", testName, 
                parameters.OuterXml);
            // ASCII encoding turns any character outside its range, such as one in a test name,
            // into a question mark.
            return Encoding.ASCII.GetBytes(testData);
        }

        /// <summary>
        /// The event is re-raised with this accessor as sender, and the extended interface's sender
        /// is dropped.
        /// </summary>
        private void HandlePhoneManualTestProgress(object sender, ProgressEventArgs e)
        {
            this.OnTestProgressChanged(e);
        }

        private void HandleUserInteractionEvent(object sender, UserInteractionEventArgs e)
        {
            this.OnUserInteraction(e);
        }

        private void OnUserInteraction(UserInteractionEventArgs args)
        {
            // Uses the same local-copy pattern as below, so an unsubscribe after the check cannot
            // leave a null delegate.
            EventHandler<UserInteractionEventArgs> handler = this.UserInteraction;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        private void OnTestProgressChanged(ProgressEventArgs args)
        {
            EventHandler<ProgressEventArgs> handler = this.TestProgressChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        #endregion
    }
}
