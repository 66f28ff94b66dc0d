/*
 * Checks the two data tables against their built-in contents. It covers the dungeon ids, every
 * field of the second dungeon, whose name and text hold Japanese then English, and the enemy
 * lookup by level, which gives null for a level with no entry.
 */
using Xunit;

public class DataTableTests
{
	[Fact]
	public void DungeonTableHoldsTheShippedEntries()
	{
		DungeonDataField[] field = new DungeonDataTable().field;

		Assert.Equal(new[] { "d001", "d002" }, System.Array.ConvertAll(field, d => d.id));
		DungeonDataField dungeon = field[1];
		Assert.Equal(new[] { "古い地下墓地", "Old Catacombs" }, dungeon.name);
		Assert.Equal(new[] { 5, 10, 3, 6, 20, 25, 3, 40, 80 }, new[] { dungeon.level, dungeon.depth, dungeon.dif, dungeon.damage, dungeon.disco, dungeon.judg, dungeon.rare, dungeon.exp, dungeon.gold });
		Assert.Equal(new[] { "死者の眠る墓地。", "Where the dead sleep." }, dungeon.text);
	}

	[Fact]
	public void EnemyIdsAreFoundByLevelAndNullForAnother()
	{
		EnemyDataTable enemies = new EnemyDataTable();

		Assert.Equal(new[] { "e003", "e004", "e005" }, enemies.getEnemyId(5));
		Assert.Null(enemies.getEnemyId(2));
	}
}
