/*
 * Sets this object's Text content and font from the "Language" int in PlayerPrefs, picking one of
 * seven inspector-assigned text and font pairs for the values 0 to 6. The text is applied on every
 * enable and then again every 4 seconds from Start, so a language change shows up within that
 * interval. Any other value leaves the text and font unchanged, and a missing key reads as 0,
 * which gives English.
 */
using UnityEngine;
using UnityEngine.UI;
public class TranslateScript : MonoBehaviour {
	private Text currentText;
	public Font RussianFont;
	public Font ChineseJapanFont;
	public Font EnglishSpanishGermanItalian;
	public Font EnglishFont;
	public string EnglishText;
	public string SpanishText;
	public string RussianText;
	public string GermanText;
	public string ItalianText;
	public string ChineseText;
	public string JapanText;
	void OnEnable () {
		// currentText is fetched here, before the first UpdateLanguage call, because the repeating
		// call started in Start depends on it.
		currentText = gameObject.GetComponent<Text> ();
		UpdateLanguage ();
}
void Start () {
		InvokeRepeating ("UpdateLanguage", 0, 4);

}
public void UpdateLanguage () {
if (PlayerPrefs.GetInt("Language") == 0){
currentText.text = EnglishText;
currentText.font = EnglishFont;
}
else if (PlayerPrefs.GetInt ("Language") == 1) {
currentText.text = RussianText;
currentText.font = RussianFont;
}
else if (PlayerPrefs.GetInt ("Language") == 2) {
currentText.text = SpanishText;
currentText.font = EnglishSpanishGermanItalian;
}
else if (PlayerPrefs.GetInt ("Language") == 3) {
currentText.text = GermanText;
currentText.font = EnglishSpanishGermanItalian;
}
else if (PlayerPrefs.GetInt ("Language") == 4) {
currentText.text = ItalianText;
currentText.font = EnglishSpanishGermanItalian;
}
else if (PlayerPrefs.GetInt ("Language") == 5) {
currentText.text = ChineseText;
currentText.font = ChineseJapanFont;
}
else if (PlayerPrefs.GetInt ("Language") == 6) {
currentText.text = JapanText;
currentText.font = ChineseJapanFont;
}
}
void Update () {
		
	}
}
