/*
 * Checks the flap effective area, to three places, for 400 by 300 and its swap; the two differ.
 */
using Xunit;

namespace Ixberia.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void EffectiveAreaFollowsTheWorkedValuesOfBothTools()
        {
            Assert.Equal(0.106, Ixberia.Core.Tools.GetFlapEffectiveArea(400, 300), 3);
            Assert.Equal(0.109, Ixberia.Core.Tools.GetFlapEffectiveArea(300, 400), 3);
        }
    }
}
