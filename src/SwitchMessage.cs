/// <summary>
/// What a switch sends to its targets.
/// </summary>
public class SwitchMessage
{
	public enum Message
	{
		Clicked,
	}

	public Message message;
	public string param;

	public SwitchMessage(Message message, string param)
	{
		this.message = message;
		this.param = param;
	}
}
