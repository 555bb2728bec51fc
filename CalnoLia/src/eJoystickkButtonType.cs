/// <summary>
/// Button values do not follow the digits in their names; for example, Button_8 is 2, Button_4 is
/// 9, and Count is 11.
/// </summary>
public enum eJoystickkButtonType
{
	None = 0,
	Button_0 = 1,
	Button_8 = 2,
	Button_6 = 3,
	Button_1 = 4,
	Button_2 = 5,
	Button_3 = 6,
	Button_5 = 7,
	Button_7 = 8,
	Button_4 = 9,
	Button_9 = 10,
	Count = 11
}
