using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// The start class: the player puts it on the first scene's root object.
	/// </summary>
	public class Main : MonoBehaviour
	{
		private StateMachine StateMachine;

		private void Start()
		{
			StateMachine = new StateMachine();
			StateMachine.InitState();
			DontDestroyOnLoad(gameObject);
		}

		private void Update()
		{
			StateMachine.OnUpdate(Time.deltaTime);
		}

		private void OnGUI()
		{
			StateMachine.OnGui();
		}

		private void OnApplicationQuit()
		{
			StateMachine.OnApplicationQuit();
		}

		private void OnDestroy()
		{
			StateMachine.OnDestroy();
		}
	}
}
