// Small replacement for InControl's PlayerActionSet (the controller library, which no registry
// serves): actions bound to keys of the stand-in engine's Input.
namespace InControl
{
	public class PlayerActionSet
	{
		protected PlayerAction CreatePlayerAction(string name)
		{
			return new PlayerAction();
		}

		protected PlayerTwoAxisAction CreateTwoAxisPlayerAction(PlayerAction negativeX, PlayerAction positiveX, PlayerAction negativeY, PlayerAction positiveY)
		{
			return new PlayerTwoAxisAction(negativeX, positiveX, negativeY, positiveY);
		}
	}
}
