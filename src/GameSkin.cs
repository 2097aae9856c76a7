using UnityEngine;
using EasyEditor;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class GameSkin : MonoBehaviour
{
    public enum ImageType{
        Texture,
        Svg
    }

    [Inspector(group ="Background" )]
    public ImageType imageType = ImageType.Texture;

    [Visibility("imageType", ImageType.Texture)]
    [Inspector(group ="Background" )]
    public Texture texture;

    [Inspector(group ="Background" )]
    [Visibility("imageType", ImageType.Svg)]
    public SVGImporter.SVGAsset vectorGraphics;

    [Inspector(group ="Buttons" )]
    public SVGImporter.SVGAsset pauseButton;


    [Inspector(group ="Background" )]
    [Visibility("imageType", ImageType.Texture)]
    public float scale = 1;

    [Inspector(group = "Preview")]
    [Message(text = "Skin invalid. Please fix missing or invalid attributes.", messageType = EasyEditor.MessageType.Error, method = "IsInvalid")]
    public void ApplySkin()
    {
        Game.Instance.ChangeSkin(false, this);
    }

    public bool IsValid()
    {
        return ((imageType == ImageType.Texture && texture != null) 
            || (imageType == ImageType.Svg && vectorGraphics != null))
            && pauseButton != null;
    }

    public bool IsInvalid()
    {
        return !IsValid();
    }
}
