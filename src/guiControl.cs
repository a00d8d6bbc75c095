/// <summary>
/// Scales a texture's pixel size from the reference screen width to the real one, as divisors:
/// Screen.width / ydashval is the width and Screen.width / zval the height.
/// </summary>
public class guiControl {

	public static float ydashval, zval;

	public static void buttoncalculations(float width, float height, float refWidth, float refHeight){
		ydashval = refWidth / width;
		zval = refWidth / height;
	}
}
