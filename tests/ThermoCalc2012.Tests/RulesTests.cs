using System.Reflection;
using Xunit;
using ThermoCalc2012.Common;

namespace ThermoCalc2012.Tests
{
    public class RulesTests
    {
        [Fact]
        public void Smoke()
        {
            var page = new _Default();
            page.SetSmyglistevalue(0, 0, "1,2");
            page.SetSmyglistevalue(0, 1, "0");
            page.SetSmyglistevalue(0, 2, "3");
            var arr = (string[,])typeof(_Default).GetField("arrSmyglist", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
            Assert.Equal("0", arr[0, 0]);
        }
    }
}
