/*
 * Builds a pad holding a Stick with a knob child and a label with a Text and a TranslateScript,
 * and activates both. It then reads commands from standard input and sends them to the stick, the
 * input axes or the Language preference. After every line, including lines with an unknown
 * command, it prints the stick axes, the knob's anchored position, the label text and the font
 * name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

var pad = new GameObject();
// The stub's RectTransformUtility subtracts this position from a screen point, so a pointer at 150
// 120 maps to pad-local (50, 20).
pad.transform.position = new Vector2(100, 100);
pad.transform.sizeDelta = new Vector2(100, 100);
pad.AddComponent<Image>();
var stick = pad.AddComponent<Stick>();
var knob = new GameObject();
knob.transform.sizeDelta = new Vector2(40, 40);
knob.transform.SetParent(pad.transform);
knob.AddComponent<Image>();
pad.SetActive(true);

var label = new GameObject();
var text = label.AddComponent<Text>();
var translate = label.AddComponent<TranslateScript>();
translate.EnglishText = "Hello";
translate.RussianText = "Privet";
translate.SpanishText = "Hola";
translate.GermanText = "Hallo";
translate.ItalianText = "Ciao";
translate.ChineseText = "Nihao";
translate.JapanText = "Konnichiwa";
translate.EnglishFont = new Font("English");
translate.RussianFont = new Font("Cyrillic");
translate.EnglishSpanishGermanItalian = new Font("Latin");
translate.ChineseJapanFont = new Font("CJK");
label.SetActive(true);

// ReadLine returns null at end of input, which ends the loop.
while (Console.ReadLine() is string line)
{
	var word = line.Split(' ');
	switch (word[0])
	{
		case "down": stick.OnPointerDown(Pointer(word)); break;
		case "drag": stick.OnDrag(Pointer(word)); break;
		// The release carries a default event, so its position is (0, 0).
		case "up": stick.OnPointerUp(new PointerEventData()); break;
		case "axis": Input.axes[word[1]] = float.Parse(word[2]); break;
		case "lang": PlayerPrefs.SetInt("Language", int.Parse(word[1])); break;
		case "wait": Thread.Sleep(TimeSpan.FromSeconds(double.Parse(word[1]))); break;
	}
	var knobAt = knob.transform.anchoredPosition;
	Console.WriteLine($"Horizontal {stick.Horizontal()} Vertical {stick.Vertical()} knob {knobAt.x} {knobAt.y} text {text.text} font {text.font.name}");
}

// The first and second words after the command become the screen x and y, and a line missing
// either throws on the index.
static PointerEventData Pointer(string[] word) => new PointerEventData { position = new Vector2(float.Parse(word[1]), float.Parse(word[2])) };
