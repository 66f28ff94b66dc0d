// Does the engine's part in place of a scene: builds its objects, sets their serialized fields,
// runs the frames and prints what each script gives back.
using System;
using UnityEngine;

// Set before the first RunFrame, where the camera script's Awake and Start run.
Screen.SetResolution(1920, 1080, false);

GameObject game = NewGameManager();
gameManager gm = game.GetComponent<gameManager>();
fileManager files = game.GetComponent<fileManager>();
classManager texts = game.AddComponent<classManager>();

GameObject view = new GameObject("Main Camera");
view.AddComponent<Camera>();
cameraManager camera = view.AddComponent<cameraManager>();
Engine.SetField(camera, "gameWidth", 640);
Engine.SetField(camera, "gameHeight", 960);

GameObject se = new GameObject("SE");
AudioSource audio = se.AddComponent<AudioSource>();
se.AddComponent<seManager>();
audio.Play();

// Awake and Start run on each script added so far, then Update runs. Camera and AudioSource are
// not MonoBehaviours, so they get none of these calls.
Engine.RunFrame();

Rect rect = view.GetComponent<Camera>().rect;
Console.WriteLine($"camera rect: x {rect.x}, y {rect.y}, width {rect.width}, height {rect.height}; scaling {camera.getScaling()}");
// Find gives null when no object has the name, so this line relies on the camera script having
// made the object during the frame above.
Camera background = GameObject.Find("Background Color Camera").GetComponent<Camera>();
Console.WriteLine($"background camera: depth {background.depth}, clear {background.clearFlags}, culling mask {background.cullingMask}");

Engine.RunFrame();
Console.WriteLine($"sound effect playing, object there: {GameObject.Find("SE") != null}");
audio.Stop();
// One frame after Stop is enough for the SE object to go, as the engine tests also assert.
Engine.RunFrame();
Console.WriteLine($"sound effect stopped, object there: {GameObject.Find("SE") != null}");

foreach (DungeonDataField dungeon in new DungeonDataTable().field)
	Console.WriteLine($"dungeon {dungeon.id}: {string.Join(" / ", dungeon.name)}, level {dungeon.level}, depth {dungeon.depth}");
EnemyDataTable enemies = new EnemyDataTable();
Console.WriteLine($"enemies at level 5: {Show(enemies.getEnemyId(5))}");
// A level with no enemies gives null rather than an empty array, and Show prints it as null.
Console.WriteLine($"enemies at level 2: {Show(enemies.getEnemyId(2))}");

Console.WriteLine($"system language {Application.systemLanguage}; text title: {texts.getTextData("title")}");
Console.WriteLine($"text nothing: {texts.getTextData("nothing") ?? "null"}");

// Nothing has set the systemdata key, so this is the first load. It gives defaults with both mutes
// false and writes them back at once.
files.LoadSystemdata();
PrintSystemData(gm);
gm.systemData.mutebgm = true;
files.SaveSystemdata();
// The frame runs the second object's start-up before its load reads back the mutebgm that
// SaveSystemdata stored.
GameObject fresh = NewGameManager();
Engine.RunFrame();
fresh.GetComponent<fileManager>().LoadSystemdata();
PrintSystemData(fresh.GetComponent<gameManager>());

files.LoadPlaydata(0);
Console.WriteLine($"play data after the first load: {(gm.playData == null ? "none" : "some")}");
gm.playData = new PlayData();
files.SavePlaydata(0);
// Cleared so that what prints next comes from the load, stamped with the save time.
gm.playData = null;
files.LoadPlaydata(0);
Console.WriteLine($"slot 0 loaded, saved at {gm.playData.datetime:yyyy-MM-dd HH:mm:ss}");
// The array has one entry per slot, three here, and unsaved slots are null.
PlayData[] slots = files.getPlayData();
for (int i = 0; i < slots.Length; i++)
	Console.WriteLine($"slot {i}: {(slots[i] == null ? "empty" : $"saved at {slots[i].datetime:yyyy-MM-dd HH:mm:ss}")}");

static GameObject NewGameManager()
{
	GameObject obj = new GameObject("GameManager");
	obj.AddComponent<gameManager>();
	Engine.SetField(obj.AddComponent<fileManager>(), "slotnum", 3);
	return obj;
}

static void PrintSystemData(gameManager gm)
{
	Console.WriteLine($"system data: version {gm.systemData.version}, mutebgm {gm.systemData.mutebgm}, mutese {gm.systemData.mutese}");
}

static string Show(string[] ids)
{
	return ids == null ? "null" : string.Join(", ", ids);
}
