using UnityEngine;
using System.IO;
using UnityEngine.UI;

using UnityStandardAssets.ImageEffects;

public class Options : MonoBehaviour {

	float volume;

	public Slider sliderVolume;

	public Toggle toggle;

	public CameraMotionBlur blur;

	bool changeEffect;

	/// <summary>
	/// A missing settings file is created empty; an existing one fills the slider and toggle.
	/// </summary>
	void Start () {

		bool exists = File.Exists("Grad_Data/file.ji");
		
		// Если файл не найден, то создается новый
		if (!exists) {
			File.Create ("Grad_Data/file.ji").Close ();
		}
		
		// Если файл найден, то идет загрузка оттуда данных
		else
			LoadOptions ();
	}
	
	void Update () {

		// The listener gets last frame's slider value, since volume is read after being applied.
		AudioListener.volume = volume;

		volume = sliderVolume.value;

		if (changeEffect) {
			blur.enabled = true;
		}
		else 
			blur.enabled = false;
	}

	// Сохранение
	public void SaveOptions() {
		// Writes volume, then toggle state, one per line; LoadOptions reads them back in this
		// order.
		StreamWriter saveFile = new StreamWriter ("Grad_Data/file.ji");
		// Запись в файл
		saveFile.WriteLine(volume);
		saveFile.WriteLine(toggle.isOn);

		saveFile.Close ();
	}
	
	// Загрузка
	public void LoadOptions() {
		// A file created empty and never saved yields null lines, which convert to volume 0 and
		// toggle off.
		StreamReader saveFile = new StreamReader ("Grad_Data/file.ji");
		// Считывание строки из файла и запись в определенное место
		sliderVolume.value = System.Convert.ToSingle(saveFile.ReadLine());
		toggle.isOn = System.Convert.ToBoolean (saveFile.ReadLine ());

		saveFile.Close ();
	}

	// Блюр
	public void BlurChange() {
		changeEffect = !changeEffect;
	}
}
