/*
 * Unit tests for the hardware test model: the accessor over an OmsiPhone lists three built-in
 * tests whose data is ASCII XML, Test checks its arguments, and the accessor's handlers on the
 * phone's extended interface are gone after each run, even one that throws.
 */
using System;
using System.Linq;
using System.Text;
using Nokia.CareSuite.ProductAdaptation;
using Nokia.Omsi;
using Nokia.Omsi.Extended.v10;
using Xunit;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest.Tests
{
    public class RuleTests
    {
        [Fact]
        public void BuiltInDefinitionsGiveTheNamedTestsWithTheirDetailsAndDataWrappedForThePhone()
        {
            var accessor = new ProductAccessor(new OmsiPhone(true));

            Test[] tests = accessor.RetrieveTestDefinitions().ToArray();

            Assert.Equal(new[] { "Assistant Light and LCD", "Loudspeaker 1k", "Vibra" }, tests.Select(t => t.Name));
            // The test data is the ASCII bytes of an xml/test element that names the test and
            // holds one self-closing Input element.
            string vibra = Encoding.ASCII.GetString(tests[2].TestData);
            Assert.StartsWith("<xml><test name=\"Vibra\"><Input ", vibra);
            Assert.Contains("messageText=\"Verify that the phone vibrates.\"", vibra);
            Assert.EndsWith(" /></test></xml>", vibra);
            Assert.Equal("Hold the phone and feel whether it vibrates. Then click OK.", tests[2].Details);
        }

        [Fact]
        public void TestRefusesAnEmptyNameOrEmptyDataAndTurnsMissingDetailsIntoEmpty()
        {
            Assert.Throws<ArgumentNullException>("testName", () => new Test(string.Empty, "details", new byte[] { 1 }));
            // An empty byte array counts as missing data, so it gets the same
            // ArgumentNullException as an empty name.
            Assert.Throws<ArgumentNullException>("testData", () => new Test("Vibra", "details", new byte[0]));
            Assert.Equal(string.Empty, new Test("Vibra", null, new byte[] { 1 }).Details);
        }

        [Fact]
        public void AccessorRemovesItsPhoneSubscriptionsAfterARunAlsoAFailingOne()
        {
            var phone = new OmsiPhone(true);
            var accessor = new ProductAccessor(phone);
            Test vibra = accessor.RetrieveTestDefinitions().Last();
            int accessorEvents = 0;
            accessor.UserInteraction += (sender, e) => { accessorEvents++; e.ChoiceIdResult = ChoiceId.Ok; };
            accessor.TestProgressChanged += (sender, e) => accessorEvents++;

            accessor.RunHardwareTest(vibra);
            // One successful run raises two accessor events in all, with UserInteraction and
            // TestProgressChanged counted together.
            Assert.Equal(2, accessorEvents);
            phone.SetConnected(false);
            // Disconnecting makes the run throw, so the check below also covers cleanup after a
            // failed run.
            Assert.Throws<InvalidOperationException>(() => accessor.RunHardwareTest(vibra));
            phone.SetConnected(true);

            OmsiExtended extended = phone.GetExtended();
            extended.UserInteractionEvent += (sender, e) => e.ChoiceIdResult = ChoiceId.Ok;
            extended.PhoneManualTest(phone.GetConnection(), vibra.TestData);
            // Driving the extended interface directly leaves the count at two, so no accessor
            // handler is still subscribed.
            Assert.Equal(2, accessorEvents);
        }
    }
}
