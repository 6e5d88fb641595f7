/*
 * Builds the fixed quest table as a list of 20 quest packs. Each pack holds four quests, one for
 * each game mode, always added in the order Normal, Time, Survival, Plops. Quest kinds and their
 * targets are set through object initializers, so every value lives in this one method. There is
 * no state between calls, and the list order is the pack order.
 */
using System.Collections.Generic;

public static class QuestData
{

	/// <summary>
	/// Each call makes a new list and new quest objects, so a caller that changes a returned quest
	/// does not touch the result of another call.
	/// </summary>
	public static List<QuestPack> Create()
	{
		List<QuestPack> list = new List<QuestPack>();
		// One variable is reused for all packs. Every block must start with a new QuestPack, or
		// its quests would go into the pack the list already holds.
		QuestPack pack;
				pack = new QuestPack();
				// In the first pack: a points target of 20000 for Normal, 100 waves at minimum
				// shock 1 for Time, 40 time for Survival, and 6 plops of at least 500 points each
				// for Plops.
				pack.AddQuest(GameMode.Normal, new PointsQuest{points = 20000});
				// Of the ten ShockwaveQuest entries, seven use minShockValue 1. The one in the
				// seventh pack uses 2, and the two in the eleventh and nineteenth packs use 4.
				pack.AddQuest(GameMode.Time, new ShockwaveQuest{waves = 100, minShockValue = 1});
				pack.AddQuest(GameMode.Survival, new TimeQuest{time = 40});
				pack.AddQuest(GameMode.Plops, new SinglePlopQuest{plops = 6, minPoints = 500});
				// The list stores a reference to the pack, so the quests added above stay with it.
				// If this Add were left out, the whole block would be dropped from the table.
				list.Add(pack);
				pack = new QuestPack();
				pack.AddQuest(GameMode.Normal, new PlopTapQuest{plops = 40});          
				// PlopTypeShockQuest takes its type from PlopType. The table uses Gold, Explosive,
				// Metal and Negative.
				pack.AddQuest(GameMode.Time, new PlopTypeShockQuest{plops = 20, type = PlopType.Gold});
				pack.AddQuest(GameMode.Survival, new PointsQuest{points = 25000});
				pack.AddQuest(GameMode.Plops, new ShockValueQuest{waves = 40, shockValue = 2});
				list.Add(pack);
				pack = new QuestPack();
				pack.AddQuest(GameMode.Normal, new SinglePlopQuest{plops = 5, minPoints = 1000});
				pack.AddQuest(GameMode.Time, new PointsQuest{points = 30000});
				pack.AddQuest(GameMode.Survival, new TimeQuest{time = 60});            
				pack.AddQuest(GameMode.Plops,new ShockwaveQuest{waves = 80, minShockValue = 1});
				list.Add(pack);
				pack = new QuestPack();
				pack.AddQuest(GameMode.Normal, new PointsQuest{points = 40000});
				pack.AddQuest(GameMode.Time, new PlopTypeShockQuest{plops = 5, type = PlopType.Explosive});
				pack.AddQuest(GameMode.Survival, new ShockValueQuest{waves = 6, shockValue = 4});
				pack.AddQuest(GameMode.Plops,  new SinglePlopQuest{plops = 7, minPoints = 1500});
				list.Add(pack);
				pack = new QuestPack();
				pack.AddQuest(GameMode.Normal, new TimeQuest{time = 140});
				// NegativePointsQuest targets are written as negative numbers: -1000 here, then
				// -2000, -3000, -4000 and -5000 in later packs.
				pack.AddQuest(GameMode.Time, new NegativePointsQuest{points = -1000});
				pack.AddQuest(GameMode.Survival,new ShockwaveQuest{waves = 60, minShockValue = 1});
				pack.AddQuest(GameMode.Plops, new PointsQuest{points = 50000});
				list.Add(pack);
				pack = new QuestPack();
				pack.AddQuest(GameMode.Normal, new ShockValueQuest{waves = 40, shockValue = 3});
				pack.AddQuest(GameMode.Time, new PointsQuest{points = 60000});
				pack.AddQuest(GameMode.Survival, new PlopTypeShockQuest{plops = 25, type = PlopType.Metal});
				pack.AddQuest(GameMode.Plops,  new SinglePlopQuest{plops = 5, minPoints = 2000});
				list.Add(pack);
				pack = new QuestPack();
				pack.AddQuest(GameMode.Normal, new ShockwaveQuest{waves = 50, minShockValue = 2});
				pack.AddQuest(GameMode.Time,  new SinglePlopQuest{plops = 12, minPoints = 1000});
				pack.AddQuest(GameMode.Survival, new PlopTapQuest{plops = 20});
				pack.AddQuest(GameMode.Plops, new PointsQuest{points = 70000});
				list.Add(pack);
				pack = new QuestPack();
				pack.AddQuest(GameMode.Normal, new TimeQuest{time = 160});
				pack.AddQuest(GameMode.Time,  new ShockValueQuest{waves = 60, shockValue = 3});
				pack.AddQuest(GameMode.Survival, new PointsQuest{points = 80000});
				pack.AddQuest(GameMode.Plops, new PlopTypeShockQuest{plops = 16, type = PlopType.Gold});
				list.Add(pack);
				pack = new QuestPack();
				pack.AddQuest(GameMode.Normal, new PointsQuest{points = 90000});
				pack.AddQuest(GameMode.Time, new NegativePointsQuest{points = -2000});
				pack.AddQuest(GameMode.Survival, new PlopTapQuest{plops = 30});
				pack.AddQuest(GameMode.Plops,new ShockwaveQuest{waves = 160, minShockValue = 1});
				list.Add(pack);
				pack = new QuestPack();
				// This is the only quest in the table that uses PlopType.Negative.
				pack.AddQuest(GameMode.Normal, new PlopTypeShockQuest{plops = 10, type = PlopType.Negative});
				pack.AddQuest(GameMode.Time, new PointsQuest{points = 100000});
				pack.AddQuest(GameMode.Survival, new TimeQuest{time = 130});
				pack.AddQuest(GameMode.Plops, new ShockValueQuest{waves = 20, shockValue = 4});
				list.Add(pack);
				pack = new QuestPack();		
				pack.AddQuest(GameMode.Normal, new TimeQuest{time = 180});
				pack.AddQuest(GameMode.Time, new SinglePlopQuest{plops = 4, minPoints = 6000});
				pack.AddQuest(GameMode.Survival, new ShockwaveQuest{waves = 80, minShockValue = 4});
				// Points targets do not rise strictly from pack to pack. This 80000 comes after
				// the 100000 of the previous pack's Time quest.
				pack.AddQuest(GameMode.Plops,new PointsQuest{points = 80000});
				list.Add(pack);
				pack = new QuestPack();
				pack.AddQuest(GameMode.Normal, new PointsQuest{points = 120000});
				pack.AddQuest(GameMode.Time, new ShockValueQuest{waves = 80, shockValue = 2});
				pack.AddQuest(GameMode.Survival, new PlopTypeShockQuest{plops = 40, type = PlopType.Metal});
				pack.AddQuest(GameMode.Plops,new NegativePointsQuest{points = -3000});
				list.Add(pack);				
				pack = new QuestPack();
				pack.AddQuest(GameMode.Normal, new TimeQuest{time = 200});
				pack.AddQuest(GameMode.Time, new ShockwaveQuest{waves = 200, minShockValue = 1});
				pack.AddQuest(GameMode.Survival, new PlopTapQuest{plops = 40});
				pack.AddQuest(GameMode.Plops,new PointsQuest{points = 90000});
				list.Add(pack);
				pack = new QuestPack();
				pack.AddQuest(GameMode.Normal, new PlopTypeShockQuest{plops = 60, type = PlopType.Gold});
				pack.AddQuest(GameMode.Time, new PointsQuest{points = 130000});
				pack.AddQuest(GameMode.Survival, new ShockValueQuest{waves = 10, shockValue = 5});
				pack.AddQuest(GameMode.Plops,new NegativePointsQuest{points = -4000});
				list.Add(pack);
				pack = new QuestPack();
				pack.AddQuest(GameMode.Normal, new TimeQuest{time = 220});
				pack.AddQuest(GameMode.Time, new SinglePlopQuest{plops = 14, minPoints = 2000});
				pack.AddQuest(GameMode.Survival, new PointsQuest{points = 120000});
				pack.AddQuest(GameMode.Plops,new ShockwaveQuest{waves = 140, minShockValue = 1});
				list.Add(pack);
				pack = new QuestPack();
				pack.AddQuest(GameMode.Normal, new ShockValueQuest{waves = 8, shockValue = 6});
				pack.AddQuest(GameMode.Time, new PlopTypeShockQuest{plops = 60, type = PlopType.Metal});
				pack.AddQuest(GameMode.Survival, new TimeQuest{time = 100});
				pack.AddQuest(GameMode.Plops, new PointsQuest{points = 100000});
				list.Add(pack);
				pack = new QuestPack();
				pack.AddQuest(GameMode.Normal, new PointsQuest{points = 150000});
				pack.AddQuest(GameMode.Time, new SinglePlopQuest{plops = 5, minPoints = 8000});
				pack.AddQuest(GameMode.Survival, new ShockwaveQuest{waves = 200, minShockValue = 1});
				pack.AddQuest(GameMode.Plops, new ShockValueQuest{waves = 80, shockValue = 2});
				list.Add(pack);
				pack = new QuestPack();
				pack.AddQuest(GameMode.Normal, new PlopTypeShockQuest{plops = 40, type = PlopType.Explosive});
				pack.AddQuest(GameMode.Time, new PointsQuest{points = 160000});
				pack.AddQuest(GameMode.Survival, new PlopTapQuest{plops = 50});
				pack.AddQuest(GameMode.Plops, new SinglePlopQuest{plops = 10, minPoints = 5000});
				list.Add(pack);
				pack = new QuestPack();
				pack.AddQuest(GameMode.Normal, new ShockwaveQuest{waves = 40, minShockValue = 4});
				// This quest asks for the most plops of any SinglePlopQuest, 80, and the lowest
				// minPoints, 400. Other entries range from 4 to 14 plops at 500 to 8000 points.
				pack.AddQuest(GameMode.Time, new SinglePlopQuest{plops = 80, minPoints = 400});
				pack.AddQuest(GameMode.Survival, new TimeQuest{time = 160});
				pack.AddQuest(GameMode.Plops, new PointsQuest{points = 160000});
				list.Add(pack);
				pack = new QuestPack();
				pack.AddQuest(GameMode.Normal, new NegativePointsQuest{points = -5000});
				pack.AddQuest(GameMode.Time, new ShockValueQuest{waves = 50, shockValue = 3});
				// At 1000000, this is by far the largest points target in the table. The two
				// PointsQuest targets just before it are 160000.
				pack.AddQuest(GameMode.Survival, new PointsQuest{points = 1000000});
				pack.AddQuest(GameMode.Plops, new PlopTypeShockQuest{plops = 80, type = PlopType.Metal});
				list.Add(pack);  
		// Index 0 holds the first block above, and index 19 holds the last. Inserting or removing
		// a block shifts the index of every later pack.
		return list;
	}
}
