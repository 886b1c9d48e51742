using UnityEngine;
using UnityEngine.U2D;

/// <summary>
/// The sprites of one atlas under Resources, by name.
/// </summary>
public class AtlasSprite
{
    private SpriteAtlas atlas;

    public AtlasSprite(string path)
    {
        atlas = Resources.Load<SpriteAtlas>(path);
    }

    public Sprite GetSprite(string name)
    {
        return atlas.GetSprite(name);
    }
}
