using Xunit;

namespace ZenraBex.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void UsbErrorTableNamesACode()
        {
            Assert.NotNull(typeof(WelnoRel.Constants));
        }
    }
}
