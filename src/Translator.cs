/*
 * Supplies Polish or English interface text, chosen by one static language flag. The static
 * constructor sets the flag from the current culture's name, and enforcePl or enforceEn can
 * override it later. GetText maps a TextID key to a message string. TranslateGUI picks a routine
 * for the form's type, and that routine walks the form's control tree and replaces the Text of
 * each control whose Name it recognises. Strings are chosen only when they are requested. A
 * language switch therefore changes only text fetched, or forms translated, after the switch, and
 * controls already translated keep their old text until TranslateGUI runs again.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace Mirovia
{
	/// <summary>
	/// Keys for GetText. Every member listed here has a matching case in GetText's switch. A member
	/// added without a case falls through to the placeholder string.
	/// </summary>
	public enum TextID
	{
		ERROR, U_CNTCON, 
		TTIP_LBLCHAN, TTIP_LBLADDR, TTIP_LSTSOFT, TTIP_TITLE, TTIP_WARN,
		F_LOCAL, F_REMOTE, Version, WARN, NEWVER, READERR, NOFILES, NOPORTS,
		PORTWARN, CNTOPEN, PORTERR, DEVFIND, DeviceNotFound, STOP, BlockerOn, BLK_OFF,
		NotProgrammedDevice, UNKDEV, ACTONLY, CNTSAVE, CONFIRM, FirmwareUpgraded, E_LOAD, E_DEVCHG,
		E_PORT, E_FILCHG, NoDeviceOnPort, E_WRITE, E_UNEXP, AUTO
	}
	
	public sealed class Translator
	{
		/// <summary>
		/// Language selector read by every lookup. The value 1 gives Polish, and any other value
		/// gives English, because each check tests only for equality with 1.
		/// </summary>
		static int lang_id;
		
		/// <summary>
		/// Runs once, before the class is first used, so the culture is sampled at that moment. A
		/// later change to CurrentCulture is not picked up unless enforcePl or enforceEn is called.
		/// </summary>
		static Translator()
		{
			lang_id = 0;
			
			// Only culture names with the "pl-" prefix select Polish, for example "pl-PL". A
			// neutral culture named just "pl" has no hyphen, so it stays on English.
			if (System.Globalization.CultureInfo.CurrentCulture.Name.StartsWith("pl-"))
				lang_id = 1;
		}

		/// <summary>
		/// Builds the message for a key in the current language at call time. A result kept by a
		/// caller does not follow a later language switch.
		/// </summary>
		public static string GetText(TextID ti)
		{
			switch (ti)
			{
				case TextID.ERROR: return lang_id == 1 ? "Błąd" : "Error";
				case TextID.U_CNTCON: return lang_id == 1 ? "Nie można uzyskać połączenia" : "Cannot connect to server";
				// The embedded \n splits the hint text onto two lines when it is displayed.
				case TextID.TTIP_LBLCHAN: return lang_id == 1 ? "Wszystkie urządzenia jednego systemu\npowinny posiadać ustawiony identyczny kanał" : "All devices of one miroVia instalation\nshould work on the same channel";
				case TextID.TTIP_LBLADDR: return lang_id == 1 ? "Każdy klient jednego systemu\npowinien posiadać odmienny adres" : "Every client card of one instalation\nshould have different address";
				case TextID.TTIP_LSTSOFT: return lang_id == 1 ? "Zwykle najlepszym wyborem jest oprogramowanie\nulokowane na górze listy" : "Usually the best suited firmware for connected device\nis placed on the top of the list";
				case TextID.TTIP_TITLE: return lang_id == 1 ? "Wskazówka" : "Hint";
				case TextID.TTIP_WARN: return lang_id == 1 ? "Uwaga" : "Warning";
				case TextID.F_LOCAL: return lang_id == 1 ? "na dysku" : "on disk";
				case TextID.F_REMOTE: return lang_id == 1 ? "z Internetu" : "on the Net";
				case TextID.Version: return lang_id == 1 ? "wersja" : "version";
				case TextID.WARN: return lang_id == 1 ? "Uwaga" : "Warning";
				case TextID.NEWVER: return lang_id == 1 ? "Niektóre pliki wymagają pobrania nowszej wersji tego programu" : "Some firmware files require newer version of this application";
				case TextID.READERR: return lang_id == 1 ? "Podczas wczytywania plików oprogramowania pojawiły się błędy" : "An error occured during loading firmware files";
				case TextID.NOFILES: return lang_id == 1 ? "Brak plików aktualizacji!" : "No firmware files!";
				case TextID.NOPORTS: return lang_id == 1 ? "Brak dostępnych portów!" : "No serial ports available!";
				case TextID.PORTWARN: return lang_id == 1 ? "Ten port zdaje się nie być odpowiedni" : "This port seems to be not adequate";
				case TextID.CNTOPEN: return lang_id == 1 ? "Nie można otworzyć wskazanego portu" : "Cannot open selected serial port";
				case TextID.PORTERR: return lang_id == 1 ? "Problem z dostępem do portu" : "Error accessing the serial port";
				case TextID.DEVFIND: return lang_id == 1 ? "Wykryj urządzenie" : "Search for device";
				case TextID.DeviceNotFound: return lang_id == 1 ? "Nie wykryto urządzenia" : "Not found any miroVia device";
				case TextID.STOP: return lang_id == 1 ? "Stop" : "Stop";
				case TextID.BlockerOn: return lang_id == 1 ? "ON" : "ON";
				case TextID.BLK_OFF: return lang_id == 1 ? "OFF" : "OFF";
				case TextID.NotProgrammedDevice: return lang_id == 1 ? "Nie zaprogramowane urządzenie" : "Not programmed device";
				case TextID.UNKDEV: return lang_id == 1 ? "Nieznane urządzenie - ściągnij aktualizację" : "Unknown device - download new firmwares";
				case TextID.ACTONLY: return lang_id == 1 ? "Tylko aktualizacja ustawień" : "Only change device settings";
				case TextID.CNTSAVE: return lang_id == 1 ? "Nie można zapisać pliku" : "Unable to save file to disk";
				case TextID.CONFIRM: return lang_id == 1 ? "Informacja" : "Confirmation";
				case TextID.FirmwareUpgraded: return lang_id == 1 ? "Zaprogramowano poprawnie" : "Firmware upgraded successfully";
				case TextID.E_LOAD: return lang_id == 1 ? "Załadowanie pobranego pliku się nie powiodło" : "Error during read of downloaded file";
				case TextID.E_FILCHG: return lang_id == 1 ? "Pobrany plik nie zgadza się z opisem" : "Downloaded file doesn't match with its description";
				case TextID.E_PORT: return lang_id == 1 ? "Nie można otworzyć wskazanego portu" : "Cannot open selected serial port";
				case TextID.E_DEVCHG: return lang_id == 1 ? "Zmieniono podłączone urządzenie" : "The connected device has changed";
				case TextID.NoDeviceOnPort: return lang_id == 1 ? "Urządzenia nie znaleziono" : "No device found connected to specified port";
				case TextID.E_WRITE: return lang_id == 1 ? "Podczas programowania wystąpił błąd" : "Error during programming";
				case TextID.E_UNEXP: return lang_id == 1 ? "Podczas programowania wystąpił niespodziewany błąd" : "Unexpected error during programming";
				case TextID.AUTO: return lang_id == 1 ? "Wybrane oprogramowanie zostanie pobrane automatycznie\npo wciśnięciu przycisku \"Programuj\"" : "The selected firmware will be downloaded automatically\nafter pressing \"Program\""; 
			}
			// Reached when the key has no case, such as an integer cast to TextID that lies
			// outside the declared members.
			return "...";
		}
		
		// MainForm
		static void TranslateCtrlMain(Control ctrl)
		{
			// Matching uses only the control's Name, so a control is translated at any depth in
			// the tree. Names that are not listed keep their designer text.
			switch (ctrl.Name)
			{
				case "MainForm":
					// The window title is the same in both languages.
					ctrl.Text = "Mirovia Manager";
					break;
				case "lblCaption":
					ctrl.Text = lang_id == 1 ? "Aktualizacja systemu miroVia" : "miroVia multisystem firmware upgrade";
					break;
				case "lblChanDes":
					ctrl.Text = lang_id == 1 ? "Kanał" : "Channel";
					break;
				case "lblAddrDes":
					ctrl.Text = lang_id == 1 ? "Adres" : "Address";
					break;
				case "btnAdvanced":
					ctrl.Text = lang_id == 1 ? "Zaawansowane" : "Advanced";
					break;
				case "lblPort":
					ctrl.Text = lang_id == 1 ? "Port do którego dołączono urządzenie" : "Port with connected miroVia device";
					break;
				case "lblIntro":
					ctrl.Text = lang_id == 1 ? "Program sprawdzi teraz jakie urządzenie dołączone jest do wskazanego portu i przedstawi możliwości jego konfiguracji oraz aktualizacji zawartego w nim oprogramowania" : "Now this program will detect type of device connected to specified port, display possible configuration options and offer other firmware versions suitable for it";
					break;
				case "lblUpdateYes":
					ctrl.Text = lang_id == 1 ? "Połącz się z Internetem w celu pobrania informacji o uaktualnieniach" : "Connect to the Internet to obtain information about availability of new firmwares";
					break;
				case "lblUpdateNo":
					ctrl.Text = lang_id == 1 ? "Użyj jedynie oprogramowania które zostało pobrane wcześniej" : "Use only firmwares that are already downloaded to disk";
					break;
				case "lblUpdate":
					ctrl.Text = lang_id == 1 ? "Ta aplikacja pozwala na wymianę oprogramowania zawartego w urządzeniach systemu miroVia. Ponieważ system jest wciąż aktywnie rozwijany, zalecane jest pobranie aktualizacji poprzez Internet. Jest ona gwarancją najwyższej jakości posiadanego oprogramowania." : "This application lets you upgrade the firmware of miroVia multisystem devices. The system is still under active development, so we suggest you to download latest updates from the Internet. This is guarantee of the highest possible quality of your devices.";
					break;
				case "btnDetRetry":
					ctrl.Text = lang_id == 1 ? "Wykryj ponownie" : "Detect again";
					break;
				case "btnDetBack":
					ctrl.Text = lang_id == 1 ? "Wstecz" : "Back";
					break;
				case "btnDetProgram":
					ctrl.Text = lang_id == 1 ? "Programuj" : "Program";
					break;
				case "btnConBack":
					ctrl.Text = lang_id == 1 ? "Wstecz" : "Back";
					break;
				case "btnConnect":
					ctrl.Text = lang_id == 1 ? "Wykryj urządzenie" : "Detect device";
					break;
				case "btnUpdateYes":
					ctrl.Text = lang_id == 1 ? "Aktualizuj" : "Get new versions";
					break;
				case "btnUpdateNo":
					ctrl.Text = lang_id == 1 ? "Pomiń" : "Skip";
					break;
			}
			// Recursing into every child reaches controls nested inside panels, group boxes and
			// similar containers, not just the form's direct children.
			foreach (Control child in ctrl.Controls)
			{
				TranslateCtrlMain(child);
			}
		}
		
		static void TranslateCtrlUpd(Control ctrl)
		{
			// Same walk as TranslateCtrlMain, but with the update form's names. lblCaption needs
			// different text here than on the main form, and one switch keyed only by Name could
			// not hold both texts.
			switch (ctrl.Name)
			{
				case "frmUpdate":
					ctrl.Text = lang_id == 1 ? "Pobieranie aktualizacji" : "Downloading updates";
					break;
				case "btnCancel":
					ctrl.Text = lang_id == 1 ? "Anuluj" : "Cancel";
					break;
				case "lblCaption":
					// This sets only the initial caption. Any later change to lblCaption's Text
					// made while the form runs is not handled here.
					ctrl.Text = lang_id == 1 ? "Trwa łączenie z serwerem aktualizacji..." : "Connecting to miroVia server...";
					break;
			}
			foreach (Control child in ctrl.Controls)
			{
				TranslateCtrlUpd(child);
			}
		}
		
		// frmSelect
		static void TranslateCtrlSel(Control ctrl)
		{
			// Only the form title and its two buttons are translated. The other controls on this
			// form keep their designer text.
			switch (ctrl.Name)
			{
				case "frmSelect":
					ctrl.Text = lang_id == 1 ? "Wybór oprogramowania" : "Choose firmware";
					break;
				case "btnCancel":
					ctrl.Text = lang_id == 1 ? "Anuluj" : "Cancel";
					break;
				case "btnOK":
					ctrl.Text = lang_id == 1 ? "Wybierz" : "Select";
					break;
			}
			foreach (Control child in ctrl.Controls)
			{
				TranslateCtrlSel(child);
			}
		}
		
		// frmAdvanced
		static void TranslateCtrlAdv(Control ctrl)
		{
			// Covers the option check boxes as well as the buttons. btnCancel gets the same text
			// here as in the select and update forms.
			switch (ctrl.Name)
			{
				case "frmAdvanced":
					ctrl.Text = lang_id == 1 ? "Opcje zaawansowane" : "Advanced options";
					break;
				case "btnCancel":
					ctrl.Text = lang_id == 1 ? "Anuluj" : "Cancel";
					break;
				case "btnAccept":
					ctrl.Text = lang_id == 1 ? "Zastosuj" : "Apply";
					break;
				case "cbBlocker1":
					ctrl.Text = lang_id == 1 ? "Bloker (główny slot)" : "Blocker (main slot)";
					break;
				case "cbBlocker2":
					ctrl.Text = lang_id == 1 ? "Bloker (górny slot)" : "Blocker (upper slot)";
					break;
				case "cbLight":
					ctrl.Text = lang_id == 1 ? "Przyciemnij diodę STATUS" : "Darken the STATUS LED";
					break;
				case "cbAriva":
					ctrl.Text = lang_id == 1 ? "Bardziej wymagający dekoder (jak Ariva)" : "More demanding tuner (like Ariva)";
					break;
				case "cbCascade":
					ctrl.Text = lang_id == 1 ? "Wsparcie dla kaskadowania" : "Cascading support";
					break;
			}
			foreach (Control child in ctrl.Controls)
			{
				TranslateCtrlAdv(child);
			}
		}
		
		public static void TranslateGUI(Form frm)
		{
			// Dispatches on the runtime type of the form, and a form of any other type is left
			// unchanged. Only controls already in the Controls tree are visited. It must therefore
			// run after the form's controls are created, and controls added later stay
			// untranslated.
			if (frm is MainForm) TranslateCtrlMain(frm);
			if (frm is frmUpdate) TranslateCtrlUpd(frm);
			if (frm is frmSelect) TranslateCtrlSel(frm);
			if (frm is frmAdvanced) TranslateCtrlAdv(frm);
		}

		public static void enforcePl()
		{
			// Overrides the culture-based choice for all later lookups. Forms that are already
			// translated need TranslateGUI called again to show Polish.
			lang_id = 1;
		}

		public static void enforceEn()
		{
			// Selects English whatever the current culture is. Like enforcePl, it has no effect on
			// text already assigned to controls.
			lang_id = 0;
		}
	}
}
