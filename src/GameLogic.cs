/*
 * Runs a timed battle loop with four capped resources and experience. Battle arms a countdown; at
 * zero, Update picks a win or a loss at random, which adds or removes PositiveNumber or
 * NegativeNumber of one random resource plus some experience, then disarms until Battle is called
 * again. Each frame Update also redraws the UI texts and clamps the values, and enough experience
 * calls LevelUp, which doubles the caps, the amounts and the goal.
 */
using UnityEngine;

public class GameLogic : MonoBehaviour
{
		int CurrentFood;

		int CurrentWater;

		int CurrentMedicine;

		int CurrentPeople;

		int MaximumFood;

		int MaximumWater;

		int MaximumMedicine;

		int MaximumPeople;

		int CurrentLevel;

		int MaximumLevel;

		int CurrentExperince;

		int MaximumExperince;

		/// <summary>
		/// Needs four entries, shown as food, water, medicine and people in that order.
		/// </summary>
		public UnityEngine.UI.Text[] texts;

		public UnityEngine.UI.Text Level;
	
		float coldown = 10f;

		bool active;

		public UnityEngine.UI.Text TimeWaiting;

		float time = 10f;

		public UnityEngine.UI.Text Result;

		public UnityEngine.UI.Text Experince;

		int RandomizateIndex;

		int PositiveFood = 20;

		int PositiveWater = 20;

		int PositiveMedicine = 35;

		int PositivePeople = 45;

		int NegativeFood = 5;

		int NegativeWater = 5;

		int NegativeMedicine = 10;

		int NegativePeople = 15;

		bool Randomizate;

		int NegativeNumber;

		int PositiveNumber;

		public UnityEngine.Color ColorBackGroundCamera;

		void Start ()
		{
				GetComponent<Camera>().backgroundColor = ColorBackGroundCamera;

				CurrentLevel = 0;
				MaximumExperince = 200;

				CurrentPeople = 1;

				PositiveNumber = 1;
				NegativeNumber = 1;
		}

		void Update ()
		{
				Level.text = "Current Level: " + CurrentLevel;
				texts [0].text = "Food: " + CurrentFood + "/" + MaximumFood;
				texts [1].text = "Water: " + CurrentWater + "/" + MaximumWater;
				texts [2].text = "Medicine: " + CurrentMedicine + "/" + MaximumMedicine;
				texts [3].text = "Peoples: " + CurrentPeople + "/" + MaximumPeople;

				TimeWaiting.text = "Waiting: " + Mathf.RoundToInt (coldown) + "sec";

				Experince.text = "Experience:" + CurrentExperince + "/" + MaximumExperince;

				// Only level 0 has a case; it resets every cap to 2 each frame, so doubled caps
				// hold only from level 1 on.
				switch (CurrentLevel) {
				case 0:
						MaximumFood = 2;
						MaximumWater = 2;
						MaximumPeople = 2;
						MaximumMedicine = 2;
						break;
			
				}

				if (CurrentExperince >= MaximumExperince)
						LevelUp ();
		
				// These clamps run before the battle below, so a result above a cap or below zero
				// shows for one frame and is corrected on the next.
				if (CurrentFood >= MaximumFood)
						CurrentFood = MaximumFood;
	
				if (CurrentWater >= MaximumWater)
						CurrentWater = MaximumWater;
	
				if (CurrentMedicine >= MaximumMedicine)
						CurrentMedicine = MaximumMedicine;
	
				if (CurrentPeople >= MaximumPeople)
						CurrentPeople = MaximumPeople;

				if (CurrentFood <= 0)
						CurrentFood = 0;

				if (CurrentWater <= 0)
						CurrentWater = 0;

				if (CurrentMedicine <= 0)
						CurrentMedicine = 0;

				if (CurrentPeople <= 0)
						CurrentPeople = 0;

				if (CurrentExperince <= 0)
						CurrentExperince = 0;
		
				#region Random

				// Reached only after Battle sets active; clearing active stops the countdown until
				// Battle is called again.
				if (coldown <= 0) {
						coldown = time;
						active = false;

						Randomizate = true;

						// Integer Random.Range excludes the top value, so this is 0 (win) or 1
						// (loss) with equal odds.
						RandomizateIndex = Random.Range (0, 2);
				}

				if (Randomizate) {

						switch (RandomizateIndex) {

						case 0:
								BattleWin ();
								Randomizate = false;
								break;

						case 1:
								BattleDefeat ();
								Randomizate = false;
								break;
						}
				}

				#endregion

				// Runs after the clamp to zero, so the people count never drops below one.
				if (CurrentPeople <= 1)
						CurrentPeople = 1;

				if (active)
						coldown -= 1 * Time.deltaTime;
		}

		/// <summary>
		/// Example: the first call from level 0 turns caps of 2 into 4, the goal of 200 into 400,
		/// the amounts of 1 into 2, and the wait of 10 into 11 seconds.
		/// </summary>
		void LevelUp ()
		{
				CurrentExperince = 0;
				MaximumExperince = MaximumExperince * 2;

				MaximumFood = MaximumFood * 2;
				MaximumWater = MaximumWater * 2;
				MaximumPeople = MaximumPeople * 2;
				MaximumMedicine = MaximumMedicine * 2;

				PositiveNumber = PositiveNumber * 2;
				NegativeNumber = NegativeNumber * 2;

				time += 1f;

				CurrentLevel++;
		}

		void BattleWin ()
		{
				int random = Random.Range (0, 4);
				switch (random) {

				case 0: 
						CurrentFood += PositiveNumber;
						CurrentExperince += PositiveFood;
						break;

				case 1:
						CurrentWater += PositiveNumber;
						CurrentExperince += PositiveWater;
						break;
	
				case 2:
						CurrentMedicine += PositiveNumber;
						CurrentExperince += PositiveMedicine;
						break;
	
				case 3:
						CurrentPeople += PositiveNumber;
						CurrentExperince += PositivePeople;
						break;
				}

				Result.text = "Result: You Won";
		}

		/// <summary>
		/// Works like BattleWin but subtracts; experience that falls below zero is raised back to 0
		/// on the next frame.
		/// </summary>
		void BattleDefeat ()
		{
				int random = Random.Range (0, 4);
				switch (random) {

				case 0: 
						CurrentFood -= NegativeNumber;
						CurrentExperince -= NegativeFood;
						break;

				case 1:
						CurrentWater -= NegativeNumber;
						CurrentExperince -= NegativeWater;
						break;
	
				case 2:
						CurrentMedicine -= NegativeNumber;
						CurrentExperince -= NegativeMedicine;
						break;
	
				case 3:
						CurrentPeople -= NegativeNumber;
						CurrentExperince -= NegativePeople;
						break;

				}

				Result.text = "Result: You Lost";
		}

		public void Battle ()
		{
				active = true;
		}
}
