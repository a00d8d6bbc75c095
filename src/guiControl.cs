/// <summary>
/// Scales a texture's pixel size from the reference screen width to the real one, as divisors:
/// Screen.width / widthDivisor is the width and Screen.width / heightDivisor the height.
/// </summary>
public class guiControl {

	public static float widthDivisor, heightDivisor;

	public static void buttoncalculations(float width, float height, float refWidth, float refHeight){
		widthDivisor = refWidth / width;
		heightDivisor = refWidth / height;
	}
}
