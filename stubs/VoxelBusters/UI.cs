// Stand-in for the VoxelBusters native plugins SDK, written for this project: native UI. The only member
// the game uses places the share popover (iPad) at the last touch; there is no popover here.

namespace VoxelBusters.NativePlugins
{
    public class UI
    {
        public void SetPopoverPointAtLastTouchPosition()
        {
        }
    }
}
