// Stand-in for the AISX SDK's language menu and localization controller: Show offers the languages as
// entries to click; choosing one keeps it in PlayerPrefs and raises languageChanged.
using System;
using UnityEngine;

namespace AISX {

	public enum Language { Arabic, Chinese, Dutch, English, French, German, Hindi, Japanese, Korean, Russian, Spanish }

	public class PRIDALINLocalizationController {
		const string Key = "AISX_SelectedLanguage";
		public static readonly PRIDALINLocalizationController Instance = new PRIDALINLocalizationController();
		public event Action languageChanged;

		public static Language GetSelectedLanguage {
			get {
				Language language;
				return Enum.TryParse(PlayerPrefs.GetString(Key), out language) ? language : Language.English;
			}
		}

		public void SetLanguage(Language language) {
			PlayerPrefs.SetString(Key, language.ToString());
			PlayerPrefs.Save();
			if (languageChanged != null)
				languageChanged();
		}
	}

	public class AISMultiLanguageMenu {
		public static readonly AISMultiLanguageMenu Instance = new AISMultiLanguageMenu();
		GameObject menu;

		public void Show() {
			if (!menu) {
				menu = new GameObject("LanguageMenu");
				foreach (Language language in Enum.GetValues(typeof(Language))) {
					GameObject entry = new GameObject("Language_" + language);
					entry.transform.parent = menu.transform;
					entry.AddComponent<BoxCollider>();
					entry.AddComponent<TextMesh>().text = language.ToString();
					entry.AddComponent<LanguageEntry>().language = language;
				}
			}
			menu.SetActive(true);
		}

		internal void Choose(Language language) {
			menu.SetActive(false);
			PRIDALINLocalizationController.Instance.SetLanguage(language);
		}
	}

	public class LanguageEntry : MonoBehaviour {
		public Language language;
		void OnMouseUpAsButton() { AISMultiLanguageMenu.Instance.Choose(language); }
	}
}
