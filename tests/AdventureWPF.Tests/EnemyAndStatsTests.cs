using AdventureWPF;
using Xunit;

namespace AdventureWPF.Tests
{
    public class EnemyAndStatsTests
    {
        [Fact]
        public void BlowLargerThanHealthLeavesEnemyBelowZero()
        {
            // A Green slime, as Database places it in the Dark Forest.
            Enemy enemy = new Enemy("Green slime", 1, 4, 1, 1, 10);

            enemy.DecreaseHealth(6);

            // Combat counts 0 or less as defeated.
            Assert.Equal(-2, enemy.currentHealth);
        }

        [Fact]
        public void StatReadsAsInTheInventoryPanel()
        {
            Assert.Equal("Defence: 15", new Stats(Stats.StatsType.Defence, 15).ToString());
        }
    }
}
