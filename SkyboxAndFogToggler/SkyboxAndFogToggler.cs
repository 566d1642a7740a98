/*
 * Adds a button to the game UI when a level loads and cycles the global fog effect through three
 * states on each click. OnLevelLoaded creates the button and stores it in fogTogglerButton, which
 * the click handler relabels and OnLevelUnloading destroys, so loading has to come before
 * unloading.
 */
using System;
using ColossalFramework;
using ColossalFramework.UI;
using ICities;
using UnityEngine;
using Object = UnityEngine.Object;

namespace SkyboxAndFogToggler
{
    public class SkyboxAndFogToggler : IUserMod, ILoadingExtension
    {
        public static string version = "1.1.0";
        /// <summary>
        /// Assigned in OnLevelLoaded, relabeled by the click handler and destroyed in
        /// OnLevelUnloading.
        /// </summary>
        private UIButton fogTogglerButton;

        public string Name
        {
            get { return "Skybox And Fog Toggler " + version; }
        }

        public string Description
        {
            get
            {
                return "Use to have more performance and/or visibility range on your cities";
            }
        }

        public void OnCreated(ILoading loading)
        {
        }

        public void OnLevelLoaded(LoadMode mode)
        {
            UIView uiView = Object.FindObjectOfType<UIView>();
            // Without a UIView no button is created and the field stays unassigned.
            if (uiView == null) return;

            // The disabled, hovered and pressed sprite names are this base name plus a suffix.
            string buttonlocation = "ButtonMenu";
            string buttonhovered = buttonlocation + "Hovered";

            GameObject gameObjectButton = new GameObject();
            gameObjectButton.transform.parent = uiView.transform;
            fogTogglerButton = gameObjectButton.AddComponent<UIButton>();
            // Placed from the right edge: with fixedWidth 1920, x is 1740 and the 170-wide button
            // ends at 1910, leaving a 10-unit margin.
            fogTogglerButton.absolutePosition = new Vector3(uiView.fixedWidth - 180, 95);
            fogTogglerButton.text = "Delete";
            fogTogglerButton.width = 170;
            fogTogglerButton.height = 30;
            fogTogglerButton.normalBgSprite = buttonlocation;
            fogTogglerButton.disabledBgSprite = buttonlocation + "Disabled";
            fogTogglerButton.hoveredBgSprite = buttonhovered;
            fogTogglerButton.focusedBgSprite = buttonhovered;
            fogTogglerButton.pressedBgSprite = buttonlocation + "Pressed";
            fogTogglerButton.text = "Normal Fog";
            fogTogglerButton.textColor = new Color32(255, 255, 255, 255);
            fogTogglerButton.name = "SkyboxAndFogTogglerButton";

            // The cycle goes: enabled with edge fog, then edge fog off, then the whole effect
            // disabled, then back to enabled with edge fog restored. The label names the state
            // just entered.
            fogTogglerButton.eventClick += (component, eventParam) =>
                {
                    FogEffect fogEffect = Singleton<FogEffect>.instance;
                    if (fogEffect.enabled)
                    {
                        if (fogEffect.m_edgeFog)
                        {
                            fogEffect.m_edgeFog = false;
                            fogTogglerButton.text = "No Edge Fog";
                        }
                        else
                        {
                            fogEffect.enabled = false;
                            fogTogglerButton.text = "No Fog And Skybox";
                        }
                    }
                    else
                    {
                        fogEffect.enabled = true;
                        fogEffect.m_edgeFog = true;
                        fogTogglerButton.text = "Normal Fog";
                    }
                };
        }

        public void OnLevelUnloading()
        {
            // Removing the GameObject takes the button out of the UI, so the next load does not
            // add a second copy.
            Object.Destroy(fogTogglerButton.gameObject);
        }

        public void OnReleased()
        {
        }

    }
}
