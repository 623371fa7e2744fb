// The start: it plays the engine's part. It builds one scene in code, runs frames and moves the mouse.
using System;
using UnityEngine;

new GameObject("Camera").AddComponent<Camera>();
new GameObject("SETTINGS").AddComponent<A0029_Settings>();
Animation pettson = new GameObject("Pettson").AddComponent<Animation>();
pettson.gameObject.AddComponent<A0029_Pettson>();
Animation objective = new GameObject("Objective").AddComponent<Animation>();
objective.transform.position = new Vector3(2, 0, 0);
objective.gameObject.AddComponent<BoxCollider>();
A0029_Objective objectiveScript = objective.gameObject.AddComponent<A0029_Objective>();
PackedSprite button = new GameObject("Button").AddComponent<PackedSprite>();
button.gameObject.AddComponent<Button>();
BoxCollider part = new GameObject("DetachedComponent").AddComponent<BoxCollider>(), lever = new GameObject("Lever").AddComponent<BoxCollider>();
part.gameObject.AddComponent<A0029_DetachedComponent>().MakeClickable(false);
lever.gameObject.AddComponent<A0029_Lever>().MakeClickable(false);
Engine.Frame();

Mouse(0, false, () => "mouse over the button: anim " + button.playingAnim);
Mouse(0, true, () => "pressed on the button: anim " + button.playingAnim);
Mouse(0, false, () => "released: anim " + button.playingAnim);
objectiveScript.ShowObjective();
Mouse(2, false, () => "objective plays ObjectiveIn: " + objective.IsPlaying("ObjectiveIn"));
Engine.Frame(1);
Mouse(2, true, () => "pressed on the objective: shaking " + (objective.GetComponent<iTween>() != null));
Mouse(2, false, () => "released: ObjectiveOut " + objective.IsPlaying("ObjectiveOut") + ", Pettson moves out " + pettson.IsPlaying("PettsonMoveOut"));
objectiveScript.EnableDetachedComponents();
Console.WriteLine("clickable: detached component " + part.enabled + ", lever " + lever.enabled);

static void Mouse(float x, bool down, Func<string> said)
{
    Input.mousePosition = new Vector3((x / (5f * Screen.width / Screen.height) + 1) / 2 * Screen.width, Screen.height / 2f, 0);
    Input.mouseButtons[0] = down;
    Engine.Frame();
    Console.WriteLine(said());
}
