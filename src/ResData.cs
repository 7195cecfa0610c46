/*
 * Wraps one loaded AssetBundle and caches what is loaded from it by name, so a repeated request
 * returns the same object without asking the bundle again. The constructor sets up both caches,
 * and every load call refreshes lastUseTime from TimeManager. Dispose drops the caches and unloads
 * the bundle with false.
 */
using GameFramework;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ResData
{
    public string path = string.Empty;
    public Dictionary<string, UnityEngine.Object> assets;
    public Dictionary<string, Sprite> sprites;
    private Dictionary<int, Texture2D> textures;
    public AssetBundle assetBundle;
    /// <summary>
    /// Stamped on construction and on each load call; the shown code only writes it.
    /// </summary>
    public double lastUseTime;
    public ResData(String p, AssetBundle ab)
    {
        path = p;
        assetBundle = ab;
        CreateData();
    }

    public UnityEngine.Object LoadAsset(string n)
    {
        UpdateUseTime();

        if (assets.ContainsKey(n))
        {
            return assets[n];
        }

        // A name the bundle lacks is not cached, so every later call for it asks the bundle again
        // and returns null again.
        UnityEngine.Object assetObj = assetBundle.LoadAsset(n);
        if (assetObj != null)
        {
            assets.Add(n, assetObj);
            return assetObj;
        }

        return null;
    }

    public Sprite LoadSprite(string n)
    {
        UpdateUseTime();

        if (sprites.ContainsKey(n))
        {
            return sprites[n];
        }

        Sprite sp = assetBundle.LoadAsset<Sprite>(n);
        if (sp == null)
        {
            return null;
        }
        sp.name = n;
        sprites.Add(n, sp);
        return sp;
    }

    /// <summary>
    /// Shares the sprites cache with LoadSprite, so a name loaded by either method returns
    /// whichever sprite was made first.
    /// </summary>
    public Sprite LoadTextureSprite(string n)
    {
        UpdateUseTime();

        //text2d to Sprite;
        if (sprites.ContainsKey(n))
        {
            return sprites[n];
        }
        Texture2D texture = assetBundle.LoadAsset<Texture2D>(n);
        if (texture == null)
        {
            // Falls back to a TextAsset holding encoded image bytes, decoded by
            // ImageConversion.LoadImage into the 2x2 texture, which it resizes to the image.
            var textAsset = assetBundle.LoadAsset<TextAsset>(n);
            if(textAsset == null)
            {
                return null;
            }
            texture = new Texture2D(2, 2);
            ImageConversion.LoadImage(texture,textAsset.bytes);
        }

        // The sprite covers the whole texture with its pivot at the centre.
        Rect r = new Rect(0, 0, texture.width, texture.height);
        Sprite tSprite = Sprite.Create(texture, r, new Vector2(0.5f, 0.5f));
        sprites.Add(n, tSprite);
        return tSprite;
    }

    public void Dispose()
    {
        path = null;
        assets = null;
        sprites = null;
        // false keeps objects already loaded from the bundle alive, which the cleared caches may
        // still have handed out.
        assetBundle.Unload(false);
        assetBundle = null;
    }

    private void UpdateUseTime()
    {
        lastUseTime = TimeManager.GetNowTime();
    }

    private void CreateData()
    {
        assets = new Dictionary<string, UnityEngine.Object>();
        sprites = new Dictionary<string, Sprite>();
        UpdateUseTime();
    }
}
