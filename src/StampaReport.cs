/*
 * Writes an A4 PDF report into the report folder and then opens it through the shell with the
 * system's default viewer. StampaDocumentoTesto prints the lines gathered by InserisciRigaReport,
 * StampaTabellaImmagini prints the PNG files of the temporary folder as a table, and CreaPDF
 * followed by PreparaTabella, the cell methods and CompletaDocumento builds a custom table. Every
 * flow resolves the folders, computes the date, file name and optional correct/wrong counts, then
 * writes the header before the body. MioPdf and TabellaPersonale persist between calls, so the
 * custom flow's steps must run in that order.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Diagnostics;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using Font = iTextSharp.text.Font;

public class StampaReport : MonoBehaviour {
	
	
	/// <summary>
	/// A localisation key, not display text: InserisciTitolo passes it through LocalisationManager.
	/// </summary>
	[Header("Titolo: Inserire la key ")]
    [SerializeField] string TitoloAttivita = "Titolo dell'attività";

    private string SottoTitolo = "";
	
	/// <summary>
	/// Lines stay across prints until SvuotaArrayReport clears them.
	/// </summary>
	List<string> ListaRighe = new List<string>();

	private string NomeCartellaFileTemporanei;
	private string NomeCartellaReport;
	private string NomeFile;
	private Document MioPdf;
	private System.DateTime Oggi;
	
	private string DataOdierna;
	
	private string EsattiErrati;
	
	//Font
	BaseFont MioFontDiBase;
	Font FontTitolo; 
	Font FontSottoTitolo;
	Font FontTabella;
	Font FontIntestazioneTabella;
	PdfPTable TabellaPersonale;
	
	
	public void SetSottoTitolo(string strSottoTitolo){
		SottoTitolo = strSottoTitolo;
	}
	
	
	public void StampaDocumentoTesto(bool SeEsattiErrati){
		RecuperaNomiCartelle();
		RicavaDati(SeEsattiErrati);
		CreaPDFTesto(SeEsattiErrati);
	}
	
	
	public void StampaTabellaImmagini(bool SeEsattiErrati, int QuanteColonne){
		RecuperaNomiCartelle();
		RicavaDati(SeEsattiErrati);
		CreaPDFImmagini(SeEsattiErrati, QuanteColonne);
	}
	
	
	void CreaPDFImmagini(bool SeEsattiErrati, int QuanteColonne){
		//Il file è pronto, stampiamo
		PreparaDocumento(SeEsattiErrati);
		
		PdfPTable MiaTabella = new PdfPTable(QuanteColonne);
		MiaTabella.TotalWidth = 550f;
	
		DirectoryInfo dir = new DirectoryInfo(NomeCartellaFileTemporanei);
		
		int Conteggio = 0;
		
		// Each PNG becomes one cell, in the order GetFiles returns them.
		foreach (FileInfo file in dir.GetFiles("*.png"))
		{
		    Image jpg = Image.GetInstance(file.FullName);
		    MiaTabella.AddCell(jpg);
		    Conteggio ++;
		}
		
		// A partial last row is padded with blank cells. Example: 7 images in 3 columns leave 7 %
		// 3 = 1, so three blanks are added and the first two complete the third row.
		if(Conteggio % QuanteColonne != 0){
			for(int k = 1; k <= QuanteColonne;k++){
			      Paragraph registo = new Paragraph("    ");
			      MiaTabella.AddCell(registo);
			}
		}
		
		MioPdf.Add(MiaTabella);
		

		//Apro e chiudo
		
		MioPdf.Close();
		
		// UseShellExecute opens the PDF with whatever program the system associates with the file
		// type.
		System.Diagnostics.Process.Start(new ProcessStartInfo(NomeFile) { UseShellExecute = true });
	}
	
	/// <summary>
	/// Header shared by every flow: title and subtitle, long date, counts when requested, then a
	/// blank spacer paragraph.
	/// </summary>
	void PreparaDocumento(bool SeEsattiErrati){
		//Preparo font e documento
		ImpostaFont();
		CreaDocumento();
		
		//Inserisco intestazione del documento: titolo attività e data
		InserisciTitolo();
		
		
		Paragraph paragraph = new Paragraph(DataOdierna);
		MioPdf.Add(paragraph);
		
		//Aggiungo esatti-errati se serve
		if(SeEsattiErrati){
			// EsattiErrati is filled only by RicavaDati with the same flag, so both calls need
			// matching values.
			Paragraph paragraph1 = new Paragraph(EsattiErrati);
			MioPdf.Add(paragraph1);
		}
		
		Paragraph paragraph2 = new Paragraph("    ");
		MioPdf.Add(paragraph2);
	}
	
	void CreaPDFTesto(bool SeEsattiErrati){
		//Preparo il documento, titolo e data
		PreparaDocumento(SeEsattiErrati);
				
		//Inserisco quanto scritto in array
		InserisciRighe();
		
		//Apro e chiudo
		MioPdf.Close();
		
		System.Diagnostics.Process.Start(new ProcessStartInfo(NomeFile) { UseShellExecute = true });
	}
	
	

	
	
	
	void ImpostaFont()
	{
		// Helvetica is a standard PDF font, so it is not embedded; CP1252 covers Western European
		// accented letters.
		MioFontDiBase =  BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
		FontTitolo = new Font(MioFontDiBase,20,Font.ITALIC,BaseColor.Red);
        FontSottoTitolo = new Font(MioFontDiBase, 16, Font.ITALIC, BaseColor.Red);
		FontTabella = new Font(MioFontDiBase,12f, Font.NORMAL, BaseColor.DarkGray);
		FontIntestazioneTabella = new Font(MioFontDiBase,12, Font.BOLD, BaseColor.DarkGray);

        
	}
	
	void CreaDocumento(){
		// Margins in points: left 7, right 5, top 5, bottom 0.
		MioPdf = new Document(PageSize.A4, 7f, 5f, 5f, 0f);
		try
		{
				// The writer must be attached before Open so content reaches NomeFile; a failure
				// is only logged and Open still runs.
				PdfWriter.GetInstance(MioPdf, new FileStream(NomeFile, FileMode.Create));
		}
        catch(System.Exception errore){
            UnityEngine.Debug.Log(errore.ToString());
        }
		MioPdf.Open();
	}
	
	void InserisciTitolo(){
       
		Paragraph paragraph = new Paragraph(StringaTradotta(TitoloAttivita), FontTitolo);		
        paragraph.Alignment=Element.ALIGN_CENTER;
		MioPdf.Add(paragraph);
				
		// Unlike the title, the subtitle is printed as given, without localisation.
		if(SottoTitolo != ""){
			Paragraph paragraph2 = new Paragraph(SottoTitolo, FontSottoTitolo);
			paragraph2.Alignment=Element.ALIGN_CENTER;
			MioPdf.Add(paragraph2);
		}
		
	}
	
	string StringaTradotta(string key){
        return LocalisationManager.instance.GetLocalisedValue(key);
	}
	
	void InserisciRighe(){
		for(int k = 0; k < ListaRighe.Count;k++){
			Paragraph registo = new Paragraph(ListaRighe[k]);
			MioPdf.Add(registo);
		}
	}
	
	public void InserisciRigaReport(string StringaRiga){
		ListaRighe.Add(StringaRiga);
	}
	
	public void SvuotaArrayReport(){
		ListaRighe.Clear();
	}
	
	void RecuperaNomiCartelle()
	{
        GestoreCartelle.GestisciCartelle();
		NomeCartellaFileTemporanei = GestoreCartelle.GetPathCartellaFileTemporanei();
		NomeCartellaReport = GestoreCartelle.GetPathCartellaReport();
	}
	
	void RicavaDati(bool SeEsattiErrati){
        Oggi = System.DateTime.Today;
		// Format "D" is the current culture's long date pattern.
		DataOdierna = Oggi.ToString("D");//Data odierna
		NomeFile = RicavaNomeFile();
		if(SeEsattiErrati){
			EsattiErrati = RicavaEsattiErrati();
		}
        
    }

	/// <summary>
	/// Builds year_month_day_N.pdf in the report folder with unpadded month and day, raising N from
	/// 1 until no such file exists, so an earlier report of the same day is not overwritten.
	/// </summary>
	string RicavaNomeFile(){
        string nomeFileTemp = Oggi.Year.ToString()+"_"+Oggi.Month.ToString()+"_"+Oggi.Day.ToString()+"_";
        
		int Progressivo = 1;
        
		string NomeFileTemp=nomeFileTemp+Progressivo.ToString()+".pdf";
        string Realfile = Path.Combine(NomeCartellaReport, NomeFileTemp);
        
		while(File.Exists(Realfile)){
            
			Progressivo++;
			NomeFileTemp=nomeFileTemp+Progressivo.ToString()+".pdf";
            Realfile = Path.Combine(NomeCartellaReport, NomeFileTemp);
            
		}
		
		
		return Realfile;
	}
	
	
	string RicavaEsattiErrati(){
        // With no scene object named EsattoErrato, Find returns null and this line throws.
        EsattoErrato MioGestoreEsito = GameObject.Find("EsattoErrato").GetComponent<EsattoErrato>(); 
		int NumeroEsattiEffettuato = MioGestoreEsito.GetConteggioEsatti();
		int NumeroErratiEffettuato = MioGestoreEsito.GetConteggioErrati();
		
		string StringaEsatti = StringaTradotta("feedback_esattoErrato_esatti") + " ";
		string StringaErrati = StringaTradotta("feedback_esattoErrato_errati") + " ";
		
		// Result reads like "<correct label> 5 - <wrong label> 2".
		return StringaEsatti + NumeroEsattiEffettuato.ToString() + " - " + StringaErrati  +NumeroErratiEffettuato.ToString() ;
	}
	
	
	/// <summary>
	/// First step of the custom table flow: opens the document and writes the header but leaves it
	/// open for PreparaTabella, the cell methods and CompletaDocumento.
	/// </summary>
	public void CreaPDF(bool SeEsattiErrati)
	{
        RecuperaNomiCartelle();
		RicavaDati(SeEsattiErrati);
		PreparaDocumento(SeEsattiErrati);
	}
	
	
	/// <summary>
	/// LarghezzaColonne holds one relative width per column.
	/// </summary>
	public void PreparaTabella(int QuanteColonne, float[] LarghezzaColonne){
		TabellaPersonale = new PdfPTable(QuanteColonne);
		TabellaPersonale.SetWidths(LarghezzaColonne);
	}
	
	public void InserisciStringaTesto(string Stringa){
		Paragraph registo = new Paragraph(Stringa);
		MioPdf.Add(registo);
	}
	
	/// <summary>
	/// Grassetto switches to the bold header font; cells fill the table left to right, row by row.
	/// </summary>
	public void InserisciCellaTesto(string Stringa, bool Grassetto = false){
        Paragraph pg = new Paragraph(Stringa,FontTabella);
        if(Grassetto)
            pg = new Paragraph(Stringa, FontIntestazioneTabella);
        TabellaPersonale.AddCell(pg);
	}
	
	public void InserisciCellaTestoCentrato(string Stringa, bool Grassetto = false){
        Paragraph pg = new Paragraph(Stringa,FontTabella);
        if(Grassetto)
            pg = new Paragraph(Stringa, FontIntestazioneTabella);

        // A PdfPCell wrapper is needed to centre text both horizontally and vertically.
        PdfPCell ce = new PdfPCell(pg);
        ce.HorizontalAlignment = Element.ALIGN_CENTER;
        ce.VerticalAlignment = Element.ALIGN_MIDDLE;
        TabellaPersonale.AddCell(ce);
	}
	
	/// <summary>
	/// Closing the document completes the file before the viewer opens it; the table must have been
	/// prepared beforehand.
	/// </summary>
	public void CompletaDocumento(){
		MioPdf.Add(TabellaPersonale);
		MioPdf.Close();
		
		System.Diagnostics.Process.Start(new ProcessStartInfo(NomeFile) { UseShellExecute = true });
	}
}
