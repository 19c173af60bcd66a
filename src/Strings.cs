/*
 * Holds the interface text for seven languages as fixed key-to-text tables and returns one entry
 * for a device language. Each table is built once, when the class is first used, and holds the
 * same 35 keys: menu labels, win and summary text, credits, shop and ad texts, social sharing
 * texts, pause texts and gameplay hints. getKey picks the table from the SystemLanguage value and
 * reads the key straight from it, so callers such as RocketController pass keys like "Fuel". Any
 * new key must go into every table, or lookups for that language will throw.
 */
using UnityEngine;
using System.Collections.Generic;

public static class Strings {

	/// <summary>
	/// Polish table, returned for SystemLanguage.Polish. A "\n" inside a value is a line break when
	/// the text is shown in GUI text, so multi-line labels are laid out here and not by the caller.
	/// Adding a key that is already in the initializer throws when the class is first used, which
	/// breaks every lookup.
	/// </summary>
	private static readonly Dictionary<string, string> pl = new Dictionary<string, string>()
	{
			{"Title", "Kabu\nRocket Launch"},
			{"NewGame", "Nowa Gra"},
			{"Options", "Opcje"},
			{"Exit", "Wyjście"},
			{"ChooseMusic", "Wybierz\nmuzykę"},
			{"ChooseHero", "Wybierz\nbohatera"},
			{"Next", "Dalej"},
			{"WinText", "Gratulacje\nwyleciałeś\nw kosmos w"},
			{"ShareScore", "Pochwal się\nwynikiem"},
			{"Day", "Dzień:"},
			{"Days", "dni!"},
			{"Fuel", "PALIWO"},
			{"Back", "Wstecz"},
			{"Loading", "Wczytywanie..."},
			{"Summary", "Podsumowanie"},
			{"Alt", "Maks. Wysokość:"},
			{"CashCollected", "Zebrana kasa:"},
			{"Total", "Suma:"},
			{"Created", "Autorzy"},
			{"Programming", "Programowanie\nAlex Rivera"},
			{"Graphic", "Grafika\nSam Carter"},
			{"Add", "Dodatki"},
			{"BuyItem", "Odblokuj"},
			{"Buy", "Usuń reklamy z aplikacji"},
			{"RemoveAds", "Usuń reklamy"},
			{"Donate", "Odblokuj wszystkie\npoziomy oraz\nusuń reklamy"},
			{"facebook", "Facebook"},
			{"likeus", "Polub nas!"},
			{"share", "Podziel się grą!"},
			{"shareText", " - Fajna gra na Androida!"},
			{"Pause", "Gra zatrzymana"},
			{"Resume", "Wznów grę"},
			{"Tap", "Dotknij dwa razy\naby aktywować"},
			{"HowTo", "Obróć telefon\nżeby sterować"},
			{"Menu", "Menu"}
		};
	
	/// <summary>
	/// English table; getKey returns it for any language without its own table, so it must hold
	/// every key used anywhere. Its values set the line breaks most labels use in the other tables.
	/// </summary>
	private static readonly Dictionary<string, string> eng = new Dictionary<string, string>()
	{
			{"Title", "Kabu\nRocket Launch"},
			{"NewGame", "New Game"},
			{"Options", "Options"},
			{"Exit", "Exit"},
			{"ChooseMusic", "Choose\nyour music"},
			{"ChooseHero", "Choose\nyour hero"},
			{"Next", "Next"},
			{"WinText", "Congratulations\nyou flew into space in"},
			{"ShareScore", "Share your score"},
			{"Day", "Day:"},
			{"Days", "days!"},
			{"Fuel", "FUEL"},
			{"Back", "Back"},
			{"Loading", "Loading..."},
			{"Summary", "Day Summary"},
			{"Alt", "Max. Altitude:"},
			{"CashCollected", "Cash collected:"},
			{"Total", "Total:"},
			{"Created", "Created by"},
			{"Programming", "Programming\nAlex Rivera"},
			{"Graphic", "Graphics\nSam Carter"},
			{"Add", "Additional features"},
			{"BuyItem", "Unlock"},
			{"Buy", "Tap to remove ads"},
			{"RemoveAds", "Remove ads"},
			{"Donate", "Unlock all levels\nand remove ads"},
			{"facebook", "Facebook"},
			{"likeus", "Like us!\nTap to start browser."},
			{"share", "Share this game on Facebook!"},
			{"shareText", " - Cool Android game!"},
			{"Pause", "Pause"},
			{"Resume", "Resume"},
			{"Tap", "Double tap to activate"},
			{"HowTo", "Tilt to\nsteer"},
      		{"Menu", "Menu"}
		};
	
	/// <summary>
	/// French table, returned for SystemLanguage.French. It has the same 35 keys as the English
	/// table; entry order does not affect lookup, so keys can be added anywhere in the list.
	/// </summary>
	private static readonly Dictionary<string, string> fr = new Dictionary<string, string>()
	{
			{"Title", "Kabu\nRocket Launch"},
			{"NewGame", "Nouveau Jeu"},
			{"Options", "Options"},
			{"Exit", "Quitter"},
			{"ChooseMusic", "Choisissez\nvotre musique"},
			{"ChooseHero", "Choisissez\nvotre héros"},
			{"Next", "Suivant"},
			{"WinText", "Félicitations\nvous êtes\narrivé à la Lune en"},
			{"ShareScore", "Partagez votre\nrésultat"},
			{"Day", "Journée:"},
			{"Days", "jours!"},
			{"Fuel", "CARBURANT"},
			{"Back", "Précédent"},
			{"Loading", "Chargement\nen cours ..."},
			{"Summary", "Résumé de la journée"},
			{"Alt", "Hauteur max.:"},
			{"CashCollected", "Argent:"},
			{"Total", "Totale:"},
			{"Created", "Auteurs"},
			{"Programming", "Programmation\nAlex Rivera"},
			{"Graphic", "Conception graphique\nSam Carter"},
			{"Add", "Extras"},
			{"BuyItem", "Débloquer"},
			{"Buy", "Supprimer les publicités"},
			{"RemoveAds", "Supprimer\nles publicités"},
			{"Donate", "Unlock all levels\nand remove ads"},
			{"facebook", "Facebook"},
			{"likeus", "Aimez-nous!!\nCliquez à nouveau pour\nouvrir le navigateur"},
			{"share", "Partagez le jeu!"},
			{"shareText", " - Un super jeu pour Android!"},
			{"Pause", "Pause"},
			{"Resume", "Reprendre"},
			{"Tap", "Double Tap pour activer"},
			{"HowTo", "Inclinez votre \ntéléphone pour\ncommander"},
      		{"Menu", "Menu"}
		};
	
	/// <summary>
	/// Italian table, returned for SystemLanguage.Italian. Like the others, each entry must be
	/// unique and carry every key the scenes request, since the indexer in getKey throws
	/// KeyNotFoundException on a missing key.
	/// </summary>
	private static readonly Dictionary<string, string> it = new Dictionary<string, string>()
	{
			{"Title", "Kabu\nRocket Launch"},
			{"NewGame", "Nuovo Gioco"},
			{"Options", "Opzioni"},
			{"Exit", "Uscita"},
			{"ChooseMusic", "Seleziona\nla tua musica"},
			{"ChooseHero", "Seleziona\nil tuo eroe"},
			{"Next", "Avanti"},
			{"WinText", "Complimenti\nsiete arrivati\nalla Luna in"},
			{"ShareScore", "Condividi i\ntui risultati"},
			{"Day", "Giornata:"},
			{"Days", "giorni!"},
			{"Fuel", "CARBURANTE"},
			{"Back", "Precedente"},
			{"Loading", "Caricamento\nin corso ..."},
			{"Summary", "Riassunto della giornata"},
			{"Alt", "Altezza massima:"},
			{"CashCollected", "Contanti:"},
			{"Total", "Totale:"},
			{"Created", "Autori"},
			{"Programming", "Programmazione\nAlex Rivera"},
			{"Graphic", "Veste grafica\nSam Carter"},
			{"Add", "Extra"},
			{"BuyItem", "Sblocca"},
			{"Buy", "Rimuovi le bubblicità"},
			{"RemoveAds", "Rimuovi\nle bubblicità"},
			{"Donate", "Unlock all levels\nand remove ads"},
			{"facebook", "Facebook"},
			{"likeus", "Clicca Mi piace!\nClicca di nuovo\nper aprire il browser"},
			{"share", "Condividi il gioco!"},
			{"shareText", " - Un grande gioco per Android !"},
			{"Pause", "Pausa"},
			{"Resume", "Riprendi"},
			{"Tap", "Toccare di nuovo per attivare"},
			{"HowTo", "Inclinare il\ntelefono per\ncontrollare"},
      		{"Menu", "Menu"}
	};

	/// <summary>
	/// Chinese table, returned only for SystemLanguage.Chinese. Its values are mostly single-line,
	/// and "Title" keeps the same text as every other table. Donate and Menu come last here, which
	/// does not change lookup.
	/// </summary>
	private static readonly Dictionary<string, string> chin = new Dictionary<string, string>()
	{
			{"Title", "Kabu\nRocket Launch"},
			{"NewGame", "新游戏"},
			{"Options", "选择"},
			{"Exit", "退出"},
			{"ChooseMusic", "选择音乐"},
			{"ChooseHero", "选择英雄"},
			{"Next", "下一步"},
			{"WinText", "恭喜你成功进入太空"},
			{"ShareScore", "分享你的分数"},
			{"Day", "日期"},
			{"Days", "每一天！"},
			{"Fuel", "燃料"},
			{"Back", "上一步"},
			{"Loading", "正在加载..."},
			{"Summary", "当天总结"},
			{"Alt", "最高海拔："},
			{"CashCollected", "已获得的现金："},
			{"Total", "总计："},
			{"Created", "由...创造"},
			{"Programming", "设计者\nAlex Rivera"},
			{"Graphic", "制图者\nSam Carter"},
			{"Add", "其他的特征"},
			{"BuyItem", "解锁"},
			{"Buy", "点击去除广告"},
			{"RemoveAds", "消除广告"},
			{"facebook", "脸谱网"},
			{"likeus", "跟随我们，点击开启浏览器"},
			{"share", "把这个游戏分享在脸谱网上"},
			{"shareText", "出色的安卓游戏"},
			{"Pause", "暂停"},
			{"Resume", "重新开始"},
			{"Tap", "点选激活"},
			{"HowTo", "倾斜转向"},
			{"Donate", "Unlock all levels\nand remove ads"},
      		{"Menu", "主菜单"}
	};

	/// <summary>
	/// Spanish table, returned for SystemLanguage.Spanish. It lists Donate near the end as the
	/// Chinese table does; the key set matches the other six tables.
	/// </summary>
	private static readonly Dictionary<string, string> sp = new Dictionary<string, string>()
	{
			{"Title", "Kabu\nRocket Launch"},
			{"NewGame", "Partido Nuevo"},
			{"Options", "Opciones"},
			{"Exit", "Salida"},
			{"ChooseMusic", "Elegir\nsu música"},
			{"ChooseHero", "Elegir\nsu héroe"},
			{"Next", "Siguiente"},
			{"WinText", "Felicitaciones\nque voló al\nespacio en"},
			{"ShareScore", "Compartir su puntuación"},
			{"Day", "Día:"},
			{"Days", "¡días!"},
			{"Fuel", "COMBUSTIBLE"},
			{"Back", "Volver"},
			{"Loading", "Cargando..."},
			{"Summary", "Resumen del día"},
			{"Alt", "Altitud Maximo:"},
			{"CashCollected", "Efectivo recogido:"},
			{"Total", "Total:"},
			{"Created", "Creado por"},
			{"Programming", "Programación\nAlex Rivera"},
			{"Graphic", "Gráficos\nSam Carter"},
			{"Add", "características adicionales"},
			{"BuyItem", "Desbloquear"},
			{"Buy", "Toque para eliminar anuncios"},
			{"RemoveAds", "Eliminar\nanuncios"},
			{"facebook", "Facebook"},
			{"likeus", "¡Me Gusta!"},
			{"share", "¡Compartir este juego en\nFacebook!"},
			{"shareText", "¡juego interesante para Android!"},
			{"Pause", "Parar"},
			{"Resume", "Reanudar"},
			{"Tap", "Doble toque para activar"},
			{"HowTo", "Inclinación\npara dirigir"},
			{"Donate", "Unlock all levels\nand remove ads"},
      		{"Menu", "Menú"}
	};

	/// <summary>
	/// Portuguese table, returned for SystemLanguage.Portuguese. Several values start with a line
	/// break or end with a space before one, and these characters are shown as written.
	/// </summary>
	private static readonly Dictionary<string, string> por = new Dictionary<string, string>()
	{
			{"Title", "Kabu\nRocket Launch"},
			{"NewGame", "Jogo Novo"},
			{"Options", "Opções"},
			{"Exit", "Saída"},
			{"ChooseMusic", "Escolhar\na sua música"},
			{"ChooseHero", "Escolhar\no seu herói"},
			{"Next", "Seguinte"},
			{"WinText", "Parabéns\nVocê voou para\no espaço em"},
			{"ShareScore", "Compartilhar a sua pontuação"},
			{"Day", "Dia:"},
			{"Days", "dias!"},
			{"Fuel", "COMBUSTÍVEL"},
			{"Back", "Voltar"},
			{"Loading", "Cargando..."},
			{"Summary", "Resumo do dia"},
			{"Alt", "Altitude máxima:"},
			{"CashCollected", "Dinheiro recolhido:"},
			{"Total", "Total:"},
			{"Created", "Criado por"},
			{"Programming", "Programação \nAlex Rivera"},
			{"Graphic", "Gráficos \nSam Carter"},
			{"Add", "Os recursos adicionais"},
			{"BuyItem", "Destravar"},
			{"Buy", "Toque para remover os anúncios"},
			{"RemoveAds", "Remover\nos anúncios"},
			{"facebook", "Facebook"},
			{"likeus", "Gosto!"},
			{"share", "Compartilhar este jogo\nem Facebook"},
			{"shareText", "- Jogo de Android Legal!"},
			{"Pause", "Pausa"},
			{"Resume", "Retomar"},
			{"Tap", "Toque duas vezes para ativar"},
			{"HowTo", "Incline\npara orientar"},
			{"Donate", "Unlock all levels\nand remove ads"},
      		{"Menu", "Menu"}
	};
	/// <summary>
	/// Maps six SystemLanguage values to their tables and sends every other language to English;
	/// e.g. German with "Fuel" returns "FUEL". The key is read with the dictionary indexer, so an
	/// unknown key throws KeyNotFoundException and no fallback to English is tried.
	/// </summary>
	public static string getKey(SystemLanguage lang, string key)
	{
		if(lang == SystemLanguage.Polish) return pl[key];
		else if(lang == SystemLanguage.French) return fr[key];
		else if(lang == SystemLanguage.Italian) return it[key];
		else if(lang == SystemLanguage.Chinese) return chin[key];
		else if(lang == SystemLanguage.Spanish) return sp[key];
		else if(lang == SystemLanguage.Portuguese) return por[key];
		else return eng[key];
	}
}
