/*
 * The control chosen on the Input screen: tapFlag for tap and hold, swapFlag for the arrows and
 * swipes. SelectInput sets them; LaneAndRunMotion and SwapMotion read them.
 */
public class InputType {

	public static bool tapFlag, swapFlag;
}
