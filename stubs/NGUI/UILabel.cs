// Stand-in for NGUI's UILabel: keeps the text, font size, colour and width that the scripts set; draws nothing.
public class UILabel : UIWidget {
	public string text = "";
	public int fontSize = 16;
}
