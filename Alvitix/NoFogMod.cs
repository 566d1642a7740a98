/******************************************************************************
 * This mod simply hides the clouds (fog) formed by zooming out too far.
 * It does this by disabling volume fog in the game's render properties.
 *******************************************************************************/


using ICities;
using UnityEngine;

namespace Alvitix {

	public class NoFogMod : IUserMod {

        public string Name {
            get { return "Disable Clouds"; }
        }

        public string Description {
            get { return "Hides the clouds (volume fog) that blocks your view when zooming out."; }
        }
	}

    public class NoFogModLoad : LoadingExtensionBase {
        /// <summary>
        /// Runs after each level load, so fog is switched off again for every map.
        /// </summary>
        public override void OnLevelLoaded(LoadMode mode) {
            RenderProperties rp = (RenderProperties)Object.FindObjectOfType(typeof(RenderProperties));
            // Unity objects test false when null or destroyed, so a scene without RenderProperties
            // is skipped.
            if (rp) rp.m_useVolumeFog = false;
        }
    }
}
