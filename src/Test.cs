/*
 * Describes one hardware test as a name, an optional details text and the raw test data bytes, all
 * validated in the constructor and exposed through read-only properties.
 */
using System.Diagnostics.CodeAnalysis;

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest
{
    public sealed class Test
    {
        public string Name { get; private set; }

        public string Details { get; private set; }

        [SuppressMessage(
            "Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "Any outside modification would just fail the hardware test and not cause any other problems.")]
        public byte[] TestData { get; private set; }

        public Test(string testName, string testDetails, byte[] testData)
        {
            // Empty names are rejected the same way as null, both with ArgumentNullException.
            if (string.IsNullOrEmpty(testName))
            {
                throw new System.ArgumentNullException("testName", "TestName is null.");
            }
            // An empty data array is rejected as well as a null one.
            if (testData == null || (testData.Length == 0))
            {
                throw new System.ArgumentNullException("testData", "XmlDefinition is null.");
            }

            Name = testName;
            Details = testDetails ?? string.Empty;
            // The array is kept by reference, so later changes made by the caller show through
            // TestData.
            TestData = testData;
        }
    }
}
