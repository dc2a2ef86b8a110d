// Small replacement for InControl's PlayerTwoAxisAction (the controller library, which no registry
// serves): two axes from four actions.
namespace InControl
{
	public class PlayerTwoAxisAction
	{
		PlayerAction negativeX;
		PlayerAction positiveX;
		PlayerAction negativeY;
		PlayerAction positiveY;

		internal PlayerTwoAxisAction(PlayerAction negativeX, PlayerAction positiveX, PlayerAction negativeY, PlayerAction positiveY)
		{
			this.negativeX = negativeX;
			this.positiveX = positiveX;
			this.negativeY = negativeY;
			this.positiveY = positiveY;
		}

		public float X
		{
			get { return positiveX.Value - negativeX.Value; }
		}

		public float Y
		{
			get { return positiveY.Value - negativeY.Value; }
		}
	}
}
