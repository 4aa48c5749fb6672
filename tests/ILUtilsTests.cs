using System.IO;
using Xunit;

namespace CancelEmbeddedImageCS.Tests
{
    public class ILUtilsTests
    {
        [Fact]
        public void ExportPSDWithoutIllustratorReturnsFalseAndWritesNothing()
        {
            // A fresh random name in the temp folder means any file found afterwards can only have
            // come from ExportPSD.
            string szPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".psd");
            Assert.False(ILUtils.ExportPSD(szPath, 300.0, 2));
            // The failed export must leave no file behind.
            Assert.False(File.Exists(szPath));
        }
    }
}
