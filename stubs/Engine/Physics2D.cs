// Stand-in for the Unity engine (part: 2D physics queries and layers), written for this project; it draws nothing.
// Only overlap queries exist: they test circles against the world boxes of active, enabled
// BoxCollider2Ds.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct LayerMask
    {
        // Layers named in the project settings; a name not yet known is given the next free user layer.
        static readonly string[] names = new string[32];
        static LayerMask()
        {
            names[0] = "Default"; names[1] = "TransparentFX"; names[2] = "Ignore Raycast"; names[4] = "Water"; names[5] = "UI";
        }

        int mask;

        public static implicit operator int(LayerMask m) => m.mask;
        public static implicit operator LayerMask(int v) => new LayerMask { mask = v };

        public static int NameToLayer(string layerName)
        {
            int i = Array.IndexOf(names, layerName);
            if (i >= 0) return i;
            for (i = 8; i < 32; i++) if (names[i] == null) { names[i] = layerName; return i; }
            return -1;
        }
    }

    public class Collider2D : Behaviour
    {
        internal virtual bool Overlaps(Vector2 center, float radius) => false;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;

        internal override bool Overlaps(Vector2 p, float radius)
        {
            var scale = transform.lossyScale;
            Vector2 c = transform.position;
            float hx = Math.Abs(size.x * scale.x) / 2, hy = Math.Abs(size.y * scale.y) / 2;
            float dx = Math.Max(Math.Abs(p.x - c.x) - hx, 0), dy = Math.Max(Math.Abs(p.y - c.y) - hy, 0);
            return dx * dx + dy * dy <= radius * radius;
        }
    }

    public static class Physics2D
    {
        static IEnumerable<Collider2D> Hits(Vector2 center, float radius, int layerMask)
            => EngineHost.objects.ToList()
                .Where(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0)
                .SelectMany(g => g.components.OfType<Collider2D>())
                .Where(c => !c.destroyed && c.enabled && c.Overlaps(center, radius));

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask) => Hits(point, radius, layerMask).ToArray();
    }
}
