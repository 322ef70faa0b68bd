/*
 * Holds the full titles of tax documents as string constants.
 */
namespace DEMO.FNS.Constans
{
	public class DocumentNames
	{
		/// <summary>
		/// This title is the only one with an escaped line break and tab characters inside its
		/// text, and comparisons must include them.
		/// </summary>
		public const string edinayaDeclaration = "Упрощенная налоговая декларация по единому социальному налогу для налогоплательщиков, не осуществляющих\r\n\t\t\t\t\t\t\t\t\t\t\t\t\tфинансово-хозяйственную деятельность, период: год, 2013 год, номер корректировки: 0  (первичный)";
		public const string nalogAvans = @"Налоговый расчет по авансовому платежу по налогу на имущество организаций";
		public const string nalogNDS = @"Налоговая декларация на добавленную стоимость";
		public const string zaprosNP = @"Запрос налогоплательщика";
		public const string obrashNP = @"Обращение налогоплательщика";
	}
}
