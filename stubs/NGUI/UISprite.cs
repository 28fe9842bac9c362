// Stand-in for NGUI's UISprite: keeps the sprite name, fill amount, colour and size that the scripts set;
// draws nothing.
public class UISprite : UIWidget {
	public string spriteName;
	public float fillAmount = 1f;
}
