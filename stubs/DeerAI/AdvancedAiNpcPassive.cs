// Deer AI stand-in: the passive bot's general parameters, its health among them; it does not move.
using UnityEngine;

public class AdvancedAiNpcPassive : MonoBehaviour
{
	public general generalParameters = new general();
}
