// Stand-in for the VoxelBusters native plugins SDK, written for this project: the share sheet. No sheet is
// shown; each one the game shows is kept in Sharing.Shown, printed to the log (its text and image size) and
// finishes at once with eShareResult.CLOSED, the result the plugin gives when its sheet is dismissed after
// sharing.
using System.Collections.Generic;
using UnityEngine;

namespace VoxelBusters.NativePlugins
{
    public enum eShareResult
    {
        CLOSED
    }

    public class ShareSheet
    {
        public string Text { get; set; }

        public string URL { get; set; }

        /// <summary>The attached image (host-readable).</summary>
        public Texture2D Image { get; private set; }

        public void AttachImage(Texture2D _texture)
        {
            Image = _texture;
        }
    }

    public class Sharing
    {
        public delegate void SharingCompletion(eShareResult _result);

        /// <summary>Host-readable: every share sheet shown, in order.</summary>
        public static List<ShareSheet> Shown = new List<ShareSheet>();

        public void ShowView(ShareSheet _shareSheet, SharingCompletion _onCompletion)
        {
            Shown.Add(_shareSheet);
            Debug.Log("Shared \"" + _shareSheet.Text + "\" with an image of " + _shareSheet.Image.width + " x " + _shareSheet.Image.height);
            if (_onCompletion != null)
            {
                _onCompletion(eShareResult.CLOSED);
            }
        }
    }
}
