// Stands in for NGUI's UIAtlas: the texture sheet that sprites name their images in. There is no art here, so an atlas
// is only the object that views and scripts hand to UISprite.atlas; its name says which sheet it is.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}
