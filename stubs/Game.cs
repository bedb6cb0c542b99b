// Stand-ins for the game, MelonLoader, Unity and BoneLib.
using System;
using System.Collections.Generic;
using System.Linq;
using BoneLib.BoneMenu;
using Il2CppSLZ.Marrow.AI;
using UnityEngine;

// The host: an NPC per argument; each input line presses an element.
foreach (string health in args) new AIBrain().behaviour.health.cur_hp = float.Parse(health);
new NPC_Health_Controller.ModMain().OnInitializeMelon();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] parts = line.Split('=', 2);
    Page.Elements[parts[0]](parts.Length > 1 ? parts[1] : null);
    Console.WriteLine(string.Join(" ", UnityEngine.Object.FindObjectsOfType<AIBrain>().Select(o => o.behaviour.health.cur_hp)));
}

namespace MelonLoader
{
    public class MelonMod
    {
        public MelonLogger LoggerInstance = new();
        public virtual void OnInitializeMelon() { }
    }

    /// <summary>
    /// Prints the bare text, unlike MelonLoader, which adds a timestamp and the mod's name.
    /// </summary>
    public class MelonLogger { public void Msg(string text) => Console.WriteLine(text); }

    namespace ICSharpCode.SharpZipLib.Zip
    {
        internal class ZipFile { }
    }
}

namespace UnityEngine
{
    public struct Color { public static Color red; }

    public class Object
    {
        static List<Object> scene = new();
        public Object() => scene.Add(this);
        /// <summary>
        /// Returns every Object ever constructed, in creation order, unlike Unity, which leaves out
        /// inactive and destroyed objects.
        /// </summary>
        public static T[] FindObjectsOfType<T>() => scene.OfType<T>().ToArray();
    }
}

namespace Il2CppSLZ.Marrow.AI
{
    public class AIBrain : UnityEngine.Object { public Behaviour behaviour = new(); }

    public class Behaviour { public Health health = new(); }

    public class Health { public float cur_hp; }
}

namespace BoneLib.BoneMenu
{
    public class Page
    {
        public static Page Root = new();
        public static Dictionary<string, Action<string>> Elements = new();
        public Page CreatePage(string name, Color color) => new();
        public void CreateBool(string name, Color color, bool value, Action<bool> callback) => Elements[name] = text => callback(bool.Parse(text));
        public void CreateInt(string name, Color color, int value, int increment, int min, int max, Action<int> callback) => Elements[name] = text => callback(Math.Clamp(int.Parse(text), min, max));
        public void CreateFunction(string name, Color color, Action callback) => Elements[name] = text => callback();
    }
}
