/*
 * Checks that FileWrapper, used through IFileWrapper, returns from OpenRead a stream that reads
 * back the text written to a temporary file.
 */
using System.IO;
using TALDEZA.LanviNix.Deployment;
using Xunit;

namespace Security.Tests
{
    public class FileWrapperTests
    {
        [Fact]
        public void OpenReadReadsTheFileBack()
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "deployed");
            IFileWrapper wrapper = new FileWrapper();

            using (var reader = new StreamReader(wrapper.OpenRead(path)))
                Assert.Equal("deployed", reader.ReadToEnd());
            File.Delete(path);
        }
    }
}
