/*
 * Adds a BoneMenu page whose toggle, integer field and button store settings in fields; pressing
 * the button calls SetHealth, which writes the stored value into every AIBrain present at that
 * moment.
 */
using System;
using MelonLoader;
using Il2CppSLZ.Marrow;
using UnityEngine;
using Il2CppSLZ.Marrow.AI;
using BoneLib.BoneMenu;
using MelonLoader.ICSharpCode.SharpZipLib.Zip;




namespace NPC_Health_Controller
{
    public class ModMain : MelonMod
    {
        public override void OnInitializeMelon()
        {
            LoggerInstance.Msg("Initialized.");


            Page Options = Page.Root.CreatePage("NPC Health Controller", Color.red);
            Options.CreateBool("Enable Custom Health", Color.red, false, new Action<bool>((value) => sethealth = value));
            Options.CreateInt("Health", Color.red, Health, 5, 0, int.MaxValue, new Action<int>((value) => {Health = value; }));
            Options.CreateFunction("Set Health", Color.red, new Action(() =>{ SetHealth(); }));

           
        }

        private bool sethealth = false;
        private int Health = 100;
        private void SetHealth()
        {
            AIBrain[] npcs = UnityEngine.Object.FindObjectsOfType<AIBrain>();
            // Pressing the button does nothing while the toggle is off.
            if (sethealth && npcs.Length != 0)
            {
                foreach (AIBrain o in npcs)
                {
                    // NPCs spawned after the press keep their own hit points until the button is
                    // pressed again.
                    o.behaviour.health.cur_hp = Health;
                }
            }

        }

    }
}
