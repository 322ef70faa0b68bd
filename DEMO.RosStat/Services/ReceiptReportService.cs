/*
 * Shows a modal receipt dialog for a document transaction, except when the transaction is in the
 * "Ожидание" state. The message comes from a resource format string chosen by the transaction
 * header. It is filled from the document exchange's date, ID, report type, year or quarter number.
 */
using RosStat.Properties;
using DEMO.RosStat.View;
using DEMO.RosStat.Common;

namespace DEMO.RosStat.Services
{
	public class ReceiptReportService
	{
		/// <summary>
		/// Kept between calls, but each call that shows a dialog resets it first.
		/// </summary>
		string infoText = "";

		public ReceiptReportService()
		{
		}

		public void GetReport(IDocumentTransaction transaction, IDocumentExchange docExch)
		{
			if (transaction.state != "Ожидание")
			{

				// An unmatched header leaves the message empty.
				infoText = "";
				switch (transaction.header)
				{
					case "Подтверждение":
						infoText = string.Format(Resources.OperatorConfirmation, docExch.createDate, docExch.ID, docExch.ReportType);
						break;
					case "Извещение":
						infoText = string.Format(Resources.IzvReceipt, docExch.ID, docExch.ReportType);
						break;
					// This header and the next three share the Report format, filled with report
					// type, year and quarter number.
					case "Бухгалтерский отчет":
						infoText = string.Format(Resources.Report, docExch.ReportType, docExch.Year, docExch.NumberKvartal);
						break;
					case "Письмо":
						infoText = string.Format(Resources.Report, docExch.ReportType, docExch.Year, docExch.NumberKvartal);
						break;
					case "Oтчет":
						infoText = string.Format(Resources.Report, docExch.ReportType, docExch.Year, docExch.NumberKvartal);
						break;
					case "Статистический отчет":
						infoText = string.Format(Resources.Report, docExch.ReportType, docExch.Year, docExch.NumberKvartal);
						break;
				}
				
				// ShowDialog blocks until the user closes the form, and the using block then
				// disposes it.
				using (ReceiptView form = new ReceiptView(infoText))
					form.ShowDialog();
			}
		}
	}
}
