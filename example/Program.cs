// The start: does the engine's part for each job in turn (builds its scene from Scenes, sends the
// frames and events a player causes) and prints a line of what the scripts did.
using UnityEngine;
using UnityEngine.UI;
using static Scenes;

// Made first so that the options job can write Grad_Data/file.ji and read it back.
System.IO.Directory.CreateDirectory("Grad_Data");

var hint = HintZone();
// The collider has to be tagged Player: one that is merely named Player leaves the hint unchanged,
// as HorrorTests shows.
hint.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("Player", "Player"));
Say(1, $"player in: the hint fades to alpha {hint.text.targetAlpha} over {hint.text.fadeDuration} s");

var change = CameraButton();
change.ChangeCamera();
Say(2, $"camera button: orthographic {change.GetComponent<Camera>().orthographic}");

// Fourteen frames of 0.5 s are the 7 s the next line reports.
Frames(Countdown(), 14, 0.5f);
Say(3, $"after 7 s {Application.loadedLevelName} loads");

var intro = Intro();
// Thirteen 0.5-s frames give the intro 6.5 s.
Frames(intro, 13, 0.5f);
Say(4, $"logo and headline fade to {intro.headline.GetComponent<Text>().targetAlpha}, then {Application.loadedLevelName} loads");

var enemy = Chaser(false);
Frames(enemy);
enemy.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(Add<Collider2D>("Player")));
Say(5, $"enemy velocity {enemy.GetComponent<Rigidbody2D>().velocity}; caught the player: black {enemy.black.activeSelf}, {Application.loadedLevelName} loads");

var fire = Campfire();
Frames(fire);
Say(6, $"the fire's spot angle jumps to {fire.GetComponent<Light>().spotAngle:0.##}");

var camp = Camp(new Color(0.1f, 0.1f, 0.2f, 1));
camp.Battle();
// Five 5-s frames are 25 s, well past the wait, which the camp tests show ends between 12 and 16 s
// after Battle.
Frames(camp, 5, 5);
Say(7, $"{camp.Result.text}; {string.Join(", ", System.Array.ConvertAll(camp.texts, t => t.text))}, {camp.Experince.text}");

var letter = Letter("Leave before dark.");
letter.gameObject.SendMessage("OnMouseUp");
// The text is read now, because the Tab frame below hides the letter.
string read = letter.letter.GetComponent<Text>().text;
// Frames clears keysDown after its first frame, so Tab counts as pressed once.
Input.keysDown.Add(KeyCode.Tab);
Frames(letter);
Say(8, $"the letter read \"{read}\" until Tab closed it: shown {letter.letter.activeSelf}");

var inventory = InventoryHeader();
inventory.HiddenAndShowHeader();
Say(9, $"the header plays {inventory.Header.GetComponent<Animation>().playing}");

Input.keysDown.Add(KeyCode.Space);
// One press places width × height blocks (six for the 3 × 2 grid in CircleTests), so twelve here.
Frames(Grid(4, 3));
Say(10, $"Space placed {Count("BlockGray(Clone)")} gray blocks");

var circles = Circles();
// The CircleTouch clone sits at (1, 1), so the click hits it.
Input.mousePosition = new Vector3(1, 1, 0);
Input.mouseButtonsDown.Add(0);
Frames(circles);
Say(11, $"clicked: circles to touch left {Count("CircleTouch(Clone)")}, dead panel {circles.deadPanel.activeSelf}");

var runner = Runner();
runner.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(Add<Collider2D>("Coin", "Money")));
Frames(runner);
Say(12, $"{runner.outputMoney.text} after a coin; body dynamic {!runner.GetComponent<Rigidbody2D>().isKinematic}");

// LoadLevel empties the scene, so Count and Find no longer see earlier objects, though scripts
// held in variables, like runner, still get messages.
Menu("LevelGame2").NewGame();
Say(13, $"New Game loads {Application.loadedLevelName}");

runner.gameObject.SendMessage("OnCollisionStay2D", new Collision2D(Add<Collider2D>("Floor", "Ground")));
// D stays held through the walker job until the keys are cleared after it.
Input.keysHeld.Add(KeyCode.D);
Input.keysDown.Add(KeyCode.W);
Frames(runner);
Say(14, $"D held and W on the ground: velocity {runner.GetComponent<Rigidbody2D>().velocity}");

var options = Settings();
options.sliderVolume.value = 0.8f;
// Setting isOn calls BlurChange through the listener wired in Settings.
options.toggle.isOn = true;
Frames(options, 2);
options.SaveOptions();
Say(15, $"volume {AudioListener.volume}, blur {options.blur.enabled}; Grad_Data/file.ji: {string.Join(" | ", System.IO.File.ReadAllLines("Grad_Data/file.ji"))}");

var walker = Walker();
Input.keysHeld.UnionWith(new[] { KeyCode.D, KeyCode.LeftShift });
// Thirty frames at the default 0.1 s make the 3 s reported.
Frames(walker, 30);
// Held keys do not reset between frames, so they are cleared here for the jobs that follow.
Input.keysHeld.Clear();
Say(16, $"3 s of D and Left Shift: velocity {walker.GetComponent<Rigidbody2D>().velocity}, {walker.GetComponent<AudioSource>().playCount} footsteps");

Spawner(new Vector3(-3, 0, 0), 5, 6);
Say(17, $"{Count("CircleTouch(Clone)")} + {Count("CircleDontTouch(Clone)")} circles, one at {GameObject.Find("CircleTouch(Clone)").transform.position}");

var trigger = Trigger();
trigger.isEnter = trigger.isScreamer = trigger.isAudio = true;
trigger.gameObject.SendMessage("OnTriggerEnter2D", Add<Collider2D>("Player"));
// One 0.5-s frame; the three below bring the total to 2 s.
Frames(trigger, 1, 0.5f);
bool screamed = trigger.screamer.activeSelf;
Frames(trigger, 3, 0.5f);
Say(18, $"screamer shown {screamed}, after 2 s {trigger.screamer.activeSelf}; sound played {trigger.GetComponent<AudioSource>().playCount}");

var zone = Zone(1.5f);
zone.GameObjectActive = true;
zone.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("Player", "Player"));
zone.gameObject.SendMessage("OnDrawGizmos");
Say(19, $"player inside: {zone.ObjectA.name} shown {zone.ObjectA.activeSelf}; gizmo {Gizmos.lastShape} {Gizmos.lastRadius}");

var fan = Fan();
// At the 4 rad/s the Work test checks, 25 × 0.02 s = 0.5 s turns it 2 rad about y, so y ≈ sin 1 ≈
// 0.841 and w ≈ cos 1 ≈ 0.54.
Frames(fan, 25, 0.02f);
Say(20, $"the target's rotation after 0.5 s is {fan.target.transform.rotation}");

// The job number is right-aligned in two characters.
static void Say(int job, string line) => System.Console.WriteLine($"{job,2}. {line}");
