// Stand-in for the VoxelBusters native plugins SDK, written for this project: native UI. The only member
// the game uses places the share popover (iPad) at the last touch.
using UnityEngine;

namespace VoxelBusters.NativePlugins
{
    public class UI
    {
        /// <summary>Host-readable: where the next popover points.</summary>
        public Vector2 PopoverPoint { get; private set; }

        public void SetPopoverPointAtLastTouchPosition()
        {
            PopoverPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        }
    }
}
