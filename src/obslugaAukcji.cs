/*
 * Runs saved auction searches against six portals: allegro.pl, ebay.com, ebay.pl, otomoto.pl,
 * olx.pl and mobile.de. It fetches result pages through f1, cuts each listing out of the HTML with
 * regex matches and IndexOf/Substring offsets, and filters listings by price range and by what
 * f1.auctionList already holds. start feeds each new listing to addAuctionToDB, which appends it
 * to f1.auctionList and, when about.uselocaldb is "true", to a "###"-separated local file through
 * addToDB. saveDB rewrites that file from the list. Parsed values, the file stream and the writer
 * live in instance fields that these methods share.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.Text.RegularExpressions;

namespace auctionfinder
{
    public class obslugaAukcji
    {
        /// <summary>
        /// Supplies the localized strings in jezyk and the uselocaldb switch read by
        /// addAuctionToDB.
        /// </summary>
        public About about;
        /// <summary>
        /// Owner of the shared state used here: auctionList, aukcje, dbPath, stopFlag and ranWait,
        /// plus the fetch, parameter and logging helpers.
        /// </summary>
        public Form1 f1;

	/// <summary>
	/// Singleline lets .*? run across line breaks, and IgnoreCase lets tag patterns match any
	/// letter case.
	/// </summary>
	const RegexOptions toread = RegexOptions.IgnoreCase | RegexOptions.Singleline;
	/// <summary>
	/// Reused for two patterns in turn: the listing-block pattern and then the image pattern built
	/// inside each listing, so after a listing it holds the image pattern.
	/// </summary>
	public Regex regex;
	/// <summary>
	/// The listing blocks of the current page, while matches2 below holds the image URLs of one
	/// listing.
	/// </summary>
	public MatchCollection matches;
	public MatchCollection matches2;
	/// <summary>
	/// Scratch reference reused by every duplicate scan in start and by the write loop in saveDB.
	/// </summary>
	public auctionObj ob;
	/// <summary>
	/// The number of new listings saved from the current page, compared against maxNewPerPage.
	/// </summary>
	public int ilosc_aukcji;
	/// <summary>
	/// fs and sw are assigned inside using blocks and disposed when each write ends, so they do not
	/// hold an open file between calls.
	/// </summary>
	public FileStream fs;
	public StreamWriter sw;
	/// <summary>
	/// Set to the last photo URL of the listing being written, or empty when it has none.
	/// </summary>
	public string zdjecie;
	/// <summary>
	/// From here to cena_buy_now, the fields hold the parsed values of one listing and are
	/// overwritten by the next one. A listing whose parse throws can leave values from the listing
	/// before it.
	/// </summary>
	public string user_id;
	public string id_aukcji;
	public string aukcja;
	public string link;
	public string cena;
	public string cena_z_dostawa;
	public string addinfo;
	public string time_to_end;
	public string purchased_items;
	public string tytul;
	public string cena_buy_now;
	/// <summary>
	/// True means the listing is skipped, either because its price is out of range or because it is
	/// already in auctionList.
	/// </summary>
	public bool actionfound;
	/// <summary>
	/// Set when at least one listing from the current page was saved, and used to send one
	/// notification per page.
	/// </summary>
	public bool foundNewAction;
	/// <summary>
	/// The numeric price used for the range filter. It stays 0 when the price text does not parse.
	/// </summary>
	public double cena2;

	/// <summary>
	/// Only stores the two references; no search or file work happens here.
	/// </summary>
	public obslugaAukcji(About about, Form1 f1){this.about=about; this.f1=f1;}



	/// <summary>
	/// Runs one saved search, given as the task's line in taskLine. It branches on the portal of
	/// the matching auction entry and walks result pages until the page limit is reached, a page has
	/// no listings, the user stops the search (stopFlag 1), or, on allegro.pl, count_all is reached.
	/// The parsed values live in instance fields, so one instance holds the state of only one search
	/// at a time.
	/// </summary>
	public void start(string taskLine)
	{
		 // The value is parsed as Int16 and used as an index into f1.aukcje. A value that is not a
		 // number throws before any request is made.
		 int sid = Convert.ToInt16(f1.getParamFromLine("aukcja_id",taskLine));
		 auction portal = (auction) f1.aukcje[sid];		

		 // Holds either "pages" or "pages,maxNew". "3,5" means up to 3 pages and at most 5 new
		 // listings per page, and "4" means 4 pages with no per-page cap.
		 string stron = f1.getParamFromLine("aukcja_stronicowanie",taskLine);		 
		 int pag = 1;
		 int maxNewPerPage = 0;
		 // The test is > 0, so a comma in the first position does not count as a separator. A
		 // value such as ",5" goes to the single-number branch.
		 if (stron.IndexOf(",")>0)
		 {
			string[] s = stron.Split(new char[]{','});
			pag =Convert.ToInt16(s[0]);
			maxNewPerPage =Convert.ToInt16(s[1]);
		 }else pag = Convert.ToInt16(stron);
		 // A page count of 0 stands for a 1000-page limit, so paging then ends on an empty page, a
		 // stop, or allegro's count_all.
		 if (pag==0) pag=1000;		 



		 // Each portal has its own block with separate if tests. Only the block whose name equals
		 // portal.portal exactly runs, and an unknown name does nothing.
		 if ( portal.portal=="allegro.pl"){

		 //parametry URL
		 string search_phrase= f1.getParamFromLine("aukcja_szukana_fraza",taskLine);
		 // Spaces become '+' for the query string, so "red bike" becomes "red+bike".
		 search_phrase = search_phrase.Replace(" ","+");
		 // {page} is 1 for the first request. {user-id} is filled with the same phrase as
		 // {search-phrase}, so a template keyed on a seller takes the seller from the phrase
		 // field.
		 string search_url = f1.getParamFromLine("aukcja_url",taskLine).Replace("{search-phrase}",search_phrase).Replace("{user-id}",search_phrase).Replace("{page}","1"); 
		 //pierwsze zapytanie po strone
		 f1.addText(search_url,false);		 
		 // The first page is fetched before the loop so count_all can be read from it. The loop
		 // reuses this content for page 1 and fetches only from page 2 on.
		 string inPageVar = f1.getUrlContent(search_url);


		 //jesli content ok to robimy ...
		 if (inPageVar!="" && inPageVar.IndexOf("/blocked/")==-1)
		 {
		 		//iloc wszystkich aukcji
				int zakres_od=inPageVar.IndexOf("<li class=\"suffix\"><span>z</span></li>",0)+38;
				zakres_od = inPageVar.IndexOf("<span>",zakres_od)+6;
				string count_all = inPageVar.Substring(zakres_od,inPageVar.IndexOf("<",zakres_od)-zakres_od);
				//petla po stronnach
				for (int stro=1;  stro<=pag;stro++)
				{		 
					ilosc_aukcji=0;
	
					//jesli aktywny wyszukiwacz wylaczony
					if (f1.stopFlag==1) break;
	
					//znowu proby aukcji
					foundNewAction = false;
					// Logs the label, portal, phrase and page number, for example "label:
					// allegro.pl > red+bike > 2".
					f1.addText(about.jezyk[182]+": "+portal.portal+" > "+search_phrase+" > "+Convert.ToString(stro),false);

					// Page 1 keeps the content fetched before the loop. Later pages build their
					// URL from the same template with {page} set to stro.
					if (stro>1)
					{
						 //parametry URL
						 search_url = f1.getParamFromLine("aukcja_url",taskLine).Replace("{search-phrase}",search_phrase).Replace("{user-id}",search_phrase).Replace("{page}",Convert.ToString(stro));
						 //zapytanie po strone
						 inPageVar = f1.getUrlContent(search_url);		 
						 // For later pages the URL is logged after the fetch, while for page 1 it
						 // was logged before.
						 f1.addText(search_url,false);		 
					}
					// A later page that is empty or blocked falls to the else branch, which does
					// not break, so the loop goes on to the next page.
					if (inPageVar!="" && inPageVar.IndexOf("/blocked/")==-1)
					{

						//wycinanie bzdury
						inPageVar=inPageVar.Replace(Environment.NewLine,"").Replace("\r\n","").Replace("\n","").Replace("\r","");
						// Each Replace("  "," ") pass halves a run of spaces, so four passes
						// reduce runs of up to 16 spaces to one. The offsets below that look for
						// "</span> " and " <" rely on exactly one space being left.
						inPageVar=inPageVar.Replace("  "," ").Replace("  "," ").Replace("  "," ").Replace("  "," ").Replace(">   <","><").Replace(">  <","><").Replace("> <","><").Replace(">\t\t<","><").Replace(">\t<","><").Replace("\t","");
	
						//aukcje
						regex = new Regex("<article id=(.*?)</article>", toread);
					 	matches = regex.Matches(inPageVar);			
						// A page with no listing blocks logs jezyk[186] and ends paging.
						if (matches.Count>0)
						{

							foreach (Match ma in matches) 
							{

								aukcja = ma.Value;
								//if link have this string, so it's normal action, not simmilar advert
								if (aukcja.IndexOf("<span class=\"label\">ogłoszenie</span>")==-1)
								{								
									// Any exception while parsing one listing is logged with its
									// raw block, and the loop moves on to the next listing instead
									// of ending the page.
									try
									{
										//format u nas aukcji.
										regex = new Regex("http:\\/\\/img(.*?)\"", toread);
										matches2 = regex.Matches(aukcja);
										ArrayList images = new ArrayList();
										foreach (Match ma2 in matches2) 									
										images.Add(ma2.Value.Replace("\"",""));									
										// Each value is found as marker position plus marker
										// length, read up to the next quote. Here the marker
										// `data-id="` has 9 characters, so `data-id="123"` gives
										// "123".
										zakres_od = aukcja.IndexOf("data-id=\"")+9;
										id_aukcji=aukcja.Substring(zakres_od,aukcja.IndexOf("\"",zakres_od)-zakres_od);
										user_id="";				
										// The seller is read only when an "s":"..." pair appears
										// in the block; otherwise user_id stays empty.
										if (aukcja.IndexOf("\"s\":\"")>0)
										{
											zakres_od = aukcja.IndexOf("\"s\":\"")+5;
											user_id=aukcja.Substring(zakres_od,aukcja.IndexOf("\"",zakres_od)-zakres_od);
										}										
										zakres_od = aukcja.IndexOf("<h2><a href=\"")+14;
										link=aukcja.Substring(zakres_od,aukcja.IndexOf("\"",zakres_od)-zakres_od);
										link="http://"+portal.portal+"/"+link;	
										// The title is the text of the first <span> after the
										// href.
										zakres_od = aukcja.IndexOf("<span>",zakres_od)+6;
										tytul=aukcja.Substring(zakres_od,aukcja.IndexOf("</span>",zakres_od)-zakres_od);
										
										
										//czas do konca
										time_to_end="-";										
										// The expiry block is optional and the value stays "-"
										// without it. The offset 20 is the marker length, and tags
										// and &nbsp; are stripped from the text before it is
										// lowercased.
										zakres_od = aukcja.IndexOf("<div class=\"expiry\">");
										if (zakres_od>=0)
										{
											zakres_od = zakres_od+20;
											time_to_end=aukcja.Substring(zakres_od,aukcja.IndexOf("</span>",zakres_od)-zakres_od);
											time_to_end = Regex.Replace(time_to_end, @"<.*?>", string.Empty).Replace("&nbsp;","").Trim();
											time_to_end=time_to_end.ToLower();
										}

										//kupiono
										purchased_items="-";										
										// The same pattern as the expiry block, with a
										// 24-character marker. The sold count stays "-" when the
										// block is absent.
										zakres_od = aukcja.IndexOf("<div class=\"popularity\">");
										if (zakres_od>=0)
										{
											zakres_od = zakres_od+24;
											purchased_items=aukcja.Substring(zakres_od,aukcja.IndexOf("</span>",zakres_od)-zakres_od);
											purchased_items = Regex.Replace(purchased_items, @"<.*?>", string.Empty).Replace("&nbsp;","").Trim();
										}
								
										//cena
										zakres_od=aukcja.IndexOf("<div class=\"price\">");
										cena2=0.0;
										cena="";
										cena_z_dostawa="-";
										addinfo="";

										if (zakres_od>0)
										{
											//cena rzeczywista
											zakres_od = aukcja.IndexOf("</span> ",zakres_od)+8;
											// The price is the text between the first "</span> "
											// (8 characters) after the price block and the next "
											// <", with spaces removed, so "1 299,00" becomes
											// "1299,00".
											cena=aukcja.Substring(zakres_od,aukcja.IndexOf(" <",zakres_od)-zakres_od).Replace(" ","");
											try
											{
												cena2=Convert.ToDouble(cena.Replace("\"","").Replace(".",",").Replace(" ",""));
													
											}catch(Exception){}
											//cena z dostawa
											zakres_od = aukcja.IndexOf("</span> ",zakres_od)+8;
                     						// The next "</span> " segment is read as the price
                     						// with delivery. A value containing a quote has run
                     						// into an attribute, so it is replaced by "-".
                     						cena_z_dostawa=aukcja.Substring(zakres_od,aukcja.IndexOf(" <",zakres_od)-zakres_od);
                     						cena_z_dostawa=cena_z_dostawa.Replace(" ","");													                   
                     						if (cena_z_dostawa.IndexOf("\"")>=0)cena_z_dostawa="-";
											// "Kup Teraz" anywhere in the block sets the extra
											// info to the localized text jezyk[187].
											if (aukcja.IndexOf("Kup Teraz")>0)addinfo=about.jezyk[187];
										}										

										actionfound=false;

										//check containt
										if (cena2>=Convert.ToDouble(f1.getParamFromLine("aukcja_cenaod",taskLine)))
										{											
										if (cena2<=Convert.ToDouble(f1.getParamFromLine("aukcja_cenado",taskLine))||Convert.ToDouble(f1.getParamFromLine("aukcja_cenado",taskLine))==0)
										{
											//check id action
											for (int a=0;a<f1.auctionList.Count ;a++		)
											{
												ob = (auctionObj) f1.auctionList[a];
												if (ob.AuctionId==id_aukcji && ob.portal.portal==portal.portal)actionfound=true;
											}										
										}else actionfound=true;
										}else actionfound=true;

										if (!actionfound)
										{
											// maxNewPerPage caps how many new listings are saved
											// from one page, and 0 means no cap. ilosc_aukcji is
											// reset at the top of each page, so the cap applies per
											// page and not to the whole search.
											if ((ilosc_aukcji<maxNewPerPage && maxNewPerPage>0)||maxNewPerPage==0)
											{										
												ilosc_aukcji++;
												foundNewAction=true;
												// Every saved listing is created visible, with all
												// the image URLs collected above.
												auctionObj ao_s = new auctionObj(id_aukcji, link, images, tytul, user_id, cena, cena_z_dostawa, addinfo, portal,true,time_to_end,purchased_items);
												// The listing joins auctionList right away, so a
												// repeat of the same id later on this page is
												// treated as a duplicate.
												addAuctionToDB(ao_s);
											}																			
										}
										
									}catch(Exception e)
									{
										f1.addText("Parse auction error: "+e.ToString()+" | "+aukcja,true);
									}									
								}
								
							}
							// One notification per page, sent only after the whole page has been
							// processed.
							if (foundNewAction)f1.auctionFinderNotify(taskLine,"");

							// Paging stops at page count_all, the last page. Otherwise the
							// loop waits a random time before the next request. A count_all that
							// is not a number, or is beyond the Int16 range, throws here and is
							// not caught inside this method.
							if (Convert.ToInt16(count_all)<=stro)
							{
								break;
							}else
							{
									//sleep random time
									int sleeptime = f1.ranWait.Next(Convert.ToInt32(f1.getParamFromLine("aukcja_czas_od",taskLine)),Convert.ToInt32(f1.getParamFromLine("aukcja_czas_do",taskLine)));
									f1.addText(about.jezyk[181]+": "+Convert.ToString(sleeptime)+" "+about.jezyk[38],false);
									System.Threading.Thread.Sleep(sleeptime);
							}
						}else
						{
							f1.addText(about.jezyk[186],false);							
							break;
						}	
					}else
					{
						// Only a "/blocked/" response adds a placeholder entry and sends a
						// "Blocked" notification. An empty response does nothing, and paging
						// continues.
						if  (inPageVar.IndexOf("/blocked/")>=0)
						{
							// The placeholder has the id "blocked" and does not go through the
							// duplicate check, so each blocked page adds another one. The time and
							// sold fields are whatever the last parsed listing left, or null if
							// none was parsed.
							auctionObj ao_s = new auctionObj("blocked", "http://allegro.pl/blocked/", null, about.jezyk[195], "", about.jezyk[196], "", about.jezyk[197], portal,true,time_to_end,purchased_items);
							addAuctionToDB(ao_s);						
							f1.auctionFinderNotify(taskLine,"Blocked");
						}
					}
					
				}
		 }else
		 {
		  			// When the first request fails, a blocked response gets the same placeholder,
		  			// and an empty one ends the search with nothing logged.
		  			if  (inPageVar.IndexOf("/blocked/")>=0)
					{
						auctionObj ao_s = new auctionObj("blocked", "http://allegro.pl/blocked/", null, about.jezyk[195], "", about.jezyk[196], "", about.jezyk[197], portal,true,time_to_end,purchased_items);
						addAuctionToDB(ao_s);						
						f1.auctionFinderNotify(taskLine,"Blocked");
					}
		 }


		} //if alegro.pl

		 // Unlike allegro.pl, this branch does not check for "/blocked/" and has no total page
		 // count. Paging ends at pag, on an empty listing page, or on a stop.
		 if ( portal.portal=="ebay.com")
		 {
		 //parametry URL
		 string search_phrase= f1.getParamFromLine("aukcja_szukana_fraza",taskLine);
		 search_phrase = search_phrase.Replace(" ","+");
		 string search_url = f1.getParamFromLine("aukcja_url",taskLine).Replace("{search-phrase}",search_phrase).Replace("{user-id}",search_phrase).Replace("{page}","1"); 
		 //pierwsze zapytanie po strone
		 f1.addText(search_url,false);		 
		 string inPageVar = f1.getUrlContent(search_url);

		 //jesli content ok to robimy ...
		 if (inPageVar!="")
		 {
				int zakres_od=0;
				//petla po stronnach
				for (int stro=1;  stro<=pag;stro++)
				{		 
					ilosc_aukcji=0;
	
					//jesli aktywny wyszukiwacz wylaczony
					if (f1.stopFlag==1) break;
	
					//znowu proby aukcji
					foundNewAction = false;
					f1.addText(about.jezyk[182]+": "+portal.portal+" > "+search_phrase+" > "+Convert.ToString(stro),false);

					if (stro>1)
					{
						 //parametry URL
						 search_url = f1.getParamFromLine("aukcja_url",taskLine).Replace("{search-phrase}",search_phrase).Replace("{user-id}",search_phrase).Replace("{page}",Convert.ToString(stro));
						 //zapytanie po strone
						 inPageVar = f1.getUrlContent(search_url);		 
						 f1.addText(search_url,false);		 
					}
					// An empty later page is skipped silently: there is no log, no sleep, and the
					// loop goes on to the next page.
					if (inPageVar!="")
					{

						//wycinanie bzdury
						inPageVar=inPageVar.Replace(Environment.NewLine,"").Replace("\r\n","").Replace("\n","").Replace("\r","");
						inPageVar=inPageVar.Replace("  "," ").Replace("  "," ").Replace("  "," ").Replace("  "," ").Replace(">   <","><").Replace(">  <","><").Replace("> <","><").Replace(">\t\t<","><").Replace(">\t<","><").Replace("\t","");
	
						//aukcje
						regex = new Regex("<li id=\"item(.*?)<\\/ul><\\/li>", toread);
					 	matches = regex.Matches(inPageVar);			
						if (matches.Count>0)
						{

							foreach (Match ma in matches) 
							{

								aukcja = ma.Value;
								aukcja=aukcja.Replace("<span class=\"newly\">New listing</span>","");
								try
								{
									//format u nas aukcji.
									regex = new Regex("http:\\/\\/thumb(.*?)\"", toread);
									matches2 = regex.Matches(aukcja);
									ArrayList images = new ArrayList();
									foreach (Match ma2 in matches2) 									
									images.Add(ma2.Value.Replace("\"",""));
									
									// ` listingId="` is 12 characters, so the id is the quoted
									// value after it.
									zakres_od = aukcja.IndexOf(" listingId=\"")+12;
									id_aukcji=aukcja.Substring(zakres_od,aukcja.IndexOf("\"",zakres_od)-zakres_od);
									user_id="-";									
									// The link is the first href in the block and is used as it
									// is, with no host added.
									zakres_od = aukcja.IndexOf("<a href=\"")+9;
									link=aukcja.Substring(zakres_od,aukcja.IndexOf("\"",zakres_od)-zakres_od);

									// The title is found after "<h3", then the next "<a", then the
									// first `">` after it, up to the next '<'. `<h3 class="t"><a
									// href="x">Camera</a>` gives "Camera".
									zakres_od = aukcja.IndexOf("<h3")+3;										
									zakres_od = aukcja.IndexOf("<a",zakres_od)+2;								
									zakres_od = aukcja.IndexOf("\">",zakres_od)+2;
									tytul=aukcja.Substring(zakres_od,aukcja.IndexOf("<",zakres_od)-zakres_od);
																										

									//czas do konca
									time_to_end="-";										
									
									//kupiono
									purchased_items="-";									

									//cena
									zakres_od=aukcja.IndexOf("<li class=\"lvprice prc\">")+24;
									cena=aukcja.Substring(zakres_od,aukcja.IndexOf("</",zakres_od)-zakres_od).Trim().Replace(".",",").Replace("$","");
									cena = Regex.Replace(cena, @"<.*?>", string.Empty).Replace("&nbsp;","").Trim();
									cena = cena.Replace(" to","");									
									cena = cena.Replace(" ","");										
									cena2=0.0;
									try
									{
										cena2=Convert.ToDouble(cena);
									}catch(Exception){}
									
									//cena buy now?												
									cena_buy_now="";
									// A second lvprice item after the first one is read as the
									// buy-now price, and its presence sets the extra info to
									// jezyk[188].
									if (aukcja.IndexOf("<li class=\"lvprice prc\">",zakres_od)>0)
									{
										zakres_od=aukcja.IndexOf("<li class=\"lvprice prc\">",zakres_od)+24;										
										cena_buy_now=aukcja.Substring(zakres_od,aukcja.IndexOf("</",zakres_od)-zakres_od).Trim().Replace(".",",").Replace("$","");										
										cena_buy_now = Regex.Replace(cena_buy_now, @"<.*?>", string.Empty).Replace("&nbsp;","").Trim();
										cena_buy_now = cena_buy_now.Replace(" to","");										
										cena_buy_now = cena_buy_now.Replace(" ","");								
									}

									//postage?
									cena_z_dostawa="";

									//dodatkowe info
									addinfo="";
									if (cena_buy_now!="")addinfo=about.jezyk[188];										
									

									actionfound=false;


									//check containt
									if (cena2>=Convert.ToDouble(f1.getParamFromLine("aukcja_cenaod",taskLine)))
									{											
									if (cena2<=Convert.ToDouble(f1.getParamFromLine("aukcja_cenado",taskLine))||Convert.ToDouble(f1.getParamFromLine("aukcja_cenado",taskLine))==0)
									{
										//check id action
										for (int a=0;a<f1.auctionList.Count ;a++		)
										{
											ob = (auctionObj) f1.auctionList[a];
											if (ob.AuctionId==id_aukcji && ob.portal.portal==portal.portal)actionfound=true;
										}										
									}else actionfound=true;
									}else actionfound=true;


										
									if (!actionfound)
									{
										if ((ilosc_aukcji<maxNewPerPage && maxNewPerPage>0)||maxNewPerPage==0)
										{										
											ilosc_aukcji++;
											foundNewAction=true;
											auctionObj ao_s = new auctionObj(id_aukcji, link, images, tytul, user_id, cena, cena_z_dostawa, addinfo, portal,true,time_to_end,purchased_items);
											addAuctionToDB(ao_s);											
										}																			
									}
									
								}catch(Exception e)
								{
									f1.addText("Parse auction error: "+e.ToString()+" | "+aukcja,true);
								}
								
								
							}
							if (foundNewAction)f1.auctionFinderNotify(taskLine,"");

							// The wait runs whenever more than one page was requested. There is no
							// last-page check here, so it also follows the final page.
							if (pag>1)
							{
									//sleep random time
									int sleeptime = f1.ranWait.Next(Convert.ToInt32(f1.getParamFromLine("aukcja_czas_od",taskLine)),Convert.ToInt32(f1.getParamFromLine("aukcja_czas_do",taskLine)));
									f1.addText(about.jezyk[181]+": "+sleeptime+" "+about.jezyk[38],false);
									System.Threading.Thread.Sleep(sleeptime);
							}
						}else
						{
							f1.addText(about.jezyk[186],false);
							break;
						}	
					}
				}
		 }
		} //if ebay.com


		 // The same flow as ebay.com. The differences are the extra strings removed from each
		 // block and a title that ends at "</" instead of '<'.
		 if ( portal.portal=="ebay.pl")
		 {
		 //parametry URL
		 string search_phrase= f1.getParamFromLine("aukcja_szukana_fraza",taskLine);
		 search_phrase = search_phrase.Replace(" ","+");
		 string search_url = f1.getParamFromLine("aukcja_url",taskLine).Replace("{search-phrase}",search_phrase).Replace("{user-id}",search_phrase).Replace("{page}","1"); 
		 //pierwsze zapytanie po strone
		 f1.addText(search_url,false);		 
		 string inPageVar = f1.getUrlContent(search_url);

		 //jesli content ok to robimy ...
		 if (inPageVar!="")
		 {
				int zakres_od=0;
				//petla po stronnach
				for (int stro=1;  stro<=pag;stro++)
				{		 
					ilosc_aukcji=0;
	
					//jesli aktywny wyszukiwacz wylaczony
					if (f1.stopFlag==1) break;
	
					//znowu proby aukcji
					foundNewAction = false;
					f1.addText(about.jezyk[182]+": "+portal.portal+" > "+search_phrase+" > "+Convert.ToString(stro),false);

					if (stro>1)
					{
						 //parametry URL
						 search_url = f1.getParamFromLine("aukcja_url",taskLine).Replace("{search-phrase}",search_phrase).Replace("{user-id}",search_phrase).Replace("{page}",Convert.ToString(stro));
						 //zapytanie po strone
						 inPageVar = f1.getUrlContent(search_url);		 
						 f1.addText(search_url,false);		 
					}
					if (inPageVar!="")
					{

						//wycinanie bzdury
						inPageVar=inPageVar.Replace(Environment.NewLine,"").Replace("\r\n","").Replace("\n","").Replace("\r","");
						inPageVar=inPageVar.Replace("  "," ").Replace("  "," ").Replace("  "," ").Replace("  "," ").Replace(">   <","><").Replace(">  <","><").Replace("> <","><").Replace(">\t\t<","><").Replace(">\t<","><").Replace("\t","");
	
						//aukcje
						regex = new Regex("<li id=\"item(.*?)<\\/ul><\\/li>", toread);
					 	matches = regex.Matches(inPageVar);			
						if (matches.Count>0)
						{

							foreach (Match ma in matches) 
							{

								aukcja = ma.Value;
								aukcja=aukcja.Replace("<span class=\"newly\">New listing</span>","");
								// The Polish "new listing" badge is removed as well as the English
								// one.
								aukcja=aukcja.Replace("<span class=\"newly\">Nowa aukcja</span>","");
								// Removing the bold currency tag keeps it out of the price text,
								// which is cut at the next "</", so the number can parse.
								aukcja=aukcja.Replace("<b>zł</b>","");
								try
								{
									//format u nas aukcji.
									regex = new Regex("http:\\/\\/thumb(.*?)\"", toread);
									matches2 = regex.Matches(aukcja);
									ArrayList images = new ArrayList();
									foreach (Match ma2 in matches2) 									
									images.Add(ma2.Value.Replace("\"",""));
									
									zakres_od = aukcja.IndexOf(" listingId=\"")+12;
									id_aukcji=aukcja.Substring(zakres_od,aukcja.IndexOf("\"",zakres_od)-zakres_od);
									user_id="-";									
									zakres_od = aukcja.IndexOf("<a href=\"")+9;
									link=aukcja.Substring(zakres_od,aukcja.IndexOf("\"",zakres_od)-zakres_od);

									zakres_od = aukcja.IndexOf("<h3")+3;										
									zakres_od = aukcja.IndexOf("<a",zakres_od)+2;								
									zakres_od = aukcja.IndexOf("\">",zakres_od)+2;
									// The title is cut at the next "</", so inline tags inside it
									// stay in the text.
									tytul=aukcja.Substring(zakres_od,aukcja.IndexOf("</",zakres_od)-zakres_od);
																										

									//czas do konca
									time_to_end="-";										
									
									//kupiono
									purchased_items="-";									

									//cena
									zakres_od=aukcja.IndexOf("<li class=\"lvprice prc\">")+24;
									cena=aukcja.Substring(zakres_od,aukcja.IndexOf("</",zakres_od)-zakres_od).Trim().Replace(".",",").Replace("$","");
									cena = Regex.Replace(cena, @"<.*?>", string.Empty).Replace("&nbsp;","").Trim();
									cena = cena.Replace(" to","");									
									cena = cena.Replace(" ","");
									cena2=0.0;
									try
									{
										cena2=Convert.ToDouble(cena);
									}catch(Exception){}
									
									//cena buy now?												
									cena_buy_now="";
									if (aukcja.IndexOf("<li class=\"lvprice prc\">",zakres_od)>0)
									{
										zakres_od=aukcja.IndexOf("<li class=\"lvprice prc\">",zakres_od)+24;										
										cena_buy_now=aukcja.Substring(zakres_od,aukcja.IndexOf("</",zakres_od)-zakres_od).Trim().Replace(".",",").Replace("$","");										
										cena_buy_now = Regex.Replace(cena_buy_now, @"<.*?>", string.Empty).Replace("&nbsp;","").Trim();
										cena_buy_now = cena_buy_now.Replace(" to","");										
										cena_buy_now = cena_buy_now.Replace(" ","");								
									}


									//postage?
									cena_z_dostawa="";

									//dodatkowe info
									addinfo="";
									if (cena_buy_now!="")addinfo=about.jezyk[188];										
									

									actionfound=false;


									//check containt
									if (cena2>=Convert.ToDouble(f1.getParamFromLine("aukcja_cenaod",taskLine)))
									{											
									if (cena2<=Convert.ToDouble(f1.getParamFromLine("aukcja_cenado",taskLine))||Convert.ToDouble(f1.getParamFromLine("aukcja_cenado",taskLine))==0)
									{
										//check id action
										for (int a=0;a<f1.auctionList.Count ;a++		)
										{
											ob = (auctionObj) f1.auctionList[a];
											if (ob.AuctionId==id_aukcji && ob.portal.portal==portal.portal)actionfound=true;
										}										
									}else actionfound=true;
									}else actionfound=true;


										
									if (!actionfound)
									{
										if ((ilosc_aukcji<maxNewPerPage && maxNewPerPage>0)||maxNewPerPage==0)
										{										
											ilosc_aukcji++;
											foundNewAction=true;
											auctionObj ao_s = new auctionObj(id_aukcji, link, images, tytul, user_id, cena, cena_z_dostawa, addinfo, portal,true,time_to_end,purchased_items);
											addAuctionToDB(ao_s);											
										}																			
									}
									
								}catch(Exception e)
								{
									f1.addText("Parse auction error: "+e.ToString()+" | "+aukcja,true);
								}
								
								
							}
							if (foundNewAction)f1.auctionFinderNotify(taskLine,"");

							if (pag>1)
							{
									//sleep random time
									int sleeptime = f1.ranWait.Next(Convert.ToInt32(f1.getParamFromLine("aukcja_czas_od",taskLine)),Convert.ToInt32(f1.getParamFromLine("aukcja_czas_do",taskLine)));
									f1.addText(about.jezyk[181]+": "+sleeptime+" "+about.jezyk[38],false);
									System.Threading.Thread.Sleep(sleeptime);
							}
						}else
						{
							f1.addText(about.jezyk[186],false);
							break;
						}	
					}
				}
		 }
		} //if ebay.pl


		 // Listings are article blocks. The id is the first id attribute in the block, the title
		 // follows the link, and the price comes from the amount element.
		 if ( portal.portal=="otomoto.pl")
		 {
		//parametry URL
				string search_phrase= f1.getParamFromLine("aukcja_szukana_fraza",taskLine);
				search_phrase = search_phrase.Replace(" ","+");
				string search_url = f1.getParamFromLine("aukcja_url",taskLine).Replace("{search-phrase}",search_phrase).Replace("{user-id}",search_phrase).Replace("{page}","1"); 
				f1.addText(search_url,false);		 
				string inPageVar = f1.getUrlContent(search_url);

				//jesli content ok to robimy ...
				if (inPageVar!="")
				{
					int zakres_od=0;
					//petla po stronnach
					for (int stro=1;  stro<=pag;stro++)
					{		 
						ilosc_aukcji=0;
						//jesli aktywny wyszukiwacz wylaczony
						if (f1.stopFlag==1) break;
						//znowu proby aukcji
						foundNewAction = false;
						f1.addText(about.jezyk[182]+": "+portal.portal+" > "+search_phrase+" > "+Convert.ToString(stro),false);
						if (stro>1)
						{
							 //parametry URL
							 search_url = f1.getParamFromLine("aukcja_url",taskLine).Replace("{search-phrase}",search_phrase).Replace("{user-id}",search_phrase).Replace("{page}",Convert.ToString(stro));
							 //zapytanie po strone
							 inPageVar = f1.getUrlContent(search_url);		 
							 f1.addText(search_url,false);		 
						}
						if (inPageVar!="")
						{
							//wycinanie bzdury
							inPageVar=inPageVar.Replace(Environment.NewLine,"").Replace("\r\n","").Replace("\n","").Replace("\r","");
							inPageVar=inPageVar.Replace("  "," ").Replace("  "," ").Replace("  "," ").Replace("  "," ").Replace(">   <","><").Replace(">  <","><").Replace("> <","><").Replace(">\t\t<","><").Replace(">\t<","><").Replace("\t","");
	
							//aukcje
							regex = new Regex("<article id=\"(.*?)<\\/article>", toread);
							matches = regex.Matches(inPageVar);			
							if (matches.Count>0)
							{
								foreach (Match ma in matches) 
								{

									aukcja = ma.Value;
									try
									{
										//format u nas aukcji.
										regex = new Regex("http:\\/\\/img(.*?)\"", toread);
										matches2 = regex.Matches(aukcja);
										ArrayList images = new ArrayList();
										foreach (Match ma2 in matches2) 									
										images.Add(ma2.Value.Replace("\"",""));
										
										zakres_od = aukcja.IndexOf("id=\"")+4;
										id_aukcji=aukcja.Substring(zakres_od,aukcja.IndexOf("\"",zakres_od)-zakres_od);
										user_id="-";									
										// As on allegro.pl, +14 is one past the 13-character
										// marker, so the href's first character is dropped before
										// the host and '/' are put in front.
										zakres_od = aukcja.IndexOf("<h3><a href=\"")+14;
										link=aukcja.Substring(zakres_od,aukcja.IndexOf("\"",zakres_od)-zakres_od);
										link="http://"+portal.portal+"/"+link;
										// The title is the text after the first "> " that follows
										// the href, up to the next '<'.
										zakres_od = aukcja.IndexOf("> ",zakres_od)+2;
										tytul=aukcja.Substring(zakres_od,aukcja.IndexOf("<",zakres_od)-zakres_od);

										//czas do konca
										time_to_end="-";										
										
										//kupiono
										purchased_items="-";									
								
										//cena
										zakres_od=aukcja.IndexOf("om-price-amount\">")+17;
										cena=aukcja.Substring(zakres_od,aukcja.IndexOf("<",zakres_od)-zakres_od).Trim().Replace(".",",").Replace(" ","");																			
										cena2=0.0;
										try
										{
											cena2=Convert.ToDouble(cena);
										}catch(Exception){}

										//cena buy now?												
										cena_buy_now="";										
										//postage?
										cena_z_dostawa="";
										//dodatkowe info
										addinfo="";
										// cena_buy_now is always empty in this branch, so the
										// extra info stays empty.
										if (cena_buy_now!="")addinfo=about.jezyk[188];										


										actionfound=false;


										//check containt
										if (cena2>=Convert.ToDouble(f1.getParamFromLine("aukcja_cenaod",taskLine)))
										{											
										if (cena2<=Convert.ToDouble(f1.getParamFromLine("aukcja_cenado",taskLine))||Convert.ToDouble(f1.getParamFromLine("aukcja_cenado",taskLine))==0)
										{
											//check id action
											for (int a=0;a<f1.auctionList.Count ;a++		)
											{
												ob = (auctionObj) f1.auctionList[a];
												if (ob.AuctionId==id_aukcji && ob.portal.portal==portal.portal)actionfound=true;
											}										
										}else actionfound=true;
										}else actionfound=true;


					
										if (!actionfound)
										{
											if ((ilosc_aukcji<maxNewPerPage && maxNewPerPage>0)||maxNewPerPage==0)
											{										
												ilosc_aukcji++;
												foundNewAction=true;
												auctionObj ao_s = new auctionObj(id_aukcji, link, images, tytul, user_id, cena, cena_z_dostawa, addinfo, portal,true,time_to_end,purchased_items);
												addAuctionToDB(ao_s);												
											}																			
										}
										
									}catch(Exception e)
									{
										f1.addText("Parse auction error: "+e.ToString()+" | "+aukcja,true);
									}		
								}
								if (foundNewAction)f1.auctionFinderNotify(taskLine,"");

								if (pag>1)
								{
										//sleep random time
										int sleeptime = f1.ranWait.Next(Convert.ToInt32(f1.getParamFromLine("aukcja_czas_od",taskLine)),Convert.ToInt32(f1.getParamFromLine("aukcja_czas_do",taskLine)));
										f1.addText(about.jezyk[181]+": "+sleeptime+" "+about.jezyk[38],false);
										System.Threading.Thread.Sleep(sleeptime);
								}
							}else
							{
								f1.addText(about.jezyk[186],false);
								break;
							}	
						}
					}
				
				}
		} //if otomoto.pl




		 // Rows are `<td class="offer` blocks up to `</td></tr>`, and only blocks containing
		 // "-CID" are parsed.
		 if ( portal.portal=="olx.pl")
		 {
		 //parametry URL
		 string search_phrase= f1.getParamFromLine("aukcja_szukana_fraza",taskLine);
		 search_phrase = search_phrase.Replace(" ","+");
		 string search_url = f1.getParamFromLine("aukcja_url",taskLine).Replace("{search-phrase}",search_phrase).Replace("{user-id}",search_phrase).Replace("{page}","1"); 
		 //pierwsze zapytanie po strone

		 f1.addText(search_url,false);		 

		 string inPageVar = f1.getUrlContent(search_url);


		 //jesli content ok to robimy ...
		 if (inPageVar!="")
		 {
				int zakres_od=0;
				//petla po stronnach
				for (int stro=1;  stro<=pag;stro++)
				{		 
					ilosc_aukcji=0;
	
					//jesli aktywny wyszukiwacz wylaczony
					if (f1.stopFlag==1) break;
	
					//znowu proby aukcji
					foundNewAction = false;
					f1.addText(about.jezyk[182]+": "+portal.portal+" > "+search_phrase+" > "+Convert.ToString(stro),false);

					if (stro>1)
					{
						 //parametry URL
						 search_url = f1.getParamFromLine("aukcja_url",taskLine).Replace("{search-phrase}",search_phrase).Replace("{user-id}",search_phrase).Replace("{page}",Convert.ToString(stro));
						 //zapytanie po strone
						 inPageVar = f1.getUrlContent(search_url);		 
						 f1.addText(search_url,false);		 
					}
					if (inPageVar!="")
					{

						//wycinanie bzdury
						inPageVar=inPageVar.Replace(Environment.NewLine,"").Replace("\r\n","").Replace("\n","").Replace("\r","");
						inPageVar=inPageVar.Replace("  "," ").Replace("  "," ").Replace("  "," ").Replace("  "," ").Replace(">   <","><").Replace(">  <","><").Replace("> <","><").Replace(">\t\t<","><").Replace(">\t<","><").Replace("\t","");
	
						//aukcje
					 	regex = new Regex("<td class=\"offer(.*?)<\\/td><\\/tr>", toread);
					 	matches = regex.Matches(inPageVar);			
						if (matches.Count>0)
						{

							foreach (Match ma in matches) 
							{

								aukcja = ma.Value;
								if (aukcja.IndexOf("-CID")>0)
								{
									try
									{
										//format u nas aukcji.
										regex = new Regex("http:\\/\\/img(.*?)\"", toread);
										matches2 = regex.Matches(aukcja);
										ArrayList images = new ArrayList();
										foreach (Match ma2 in matches2) 									
										images.Add(ma2.Value.Replace("\"",""));
										
										// The id runs from just after the '-' of "-CID" up to
										// ".html", so "...-CID5-IDab.html" gives "CID5-IDab".
										zakres_od = aukcja.IndexOf("-CID")+1;
										id_aukcji="";
										if (zakres_od>1)id_aukcji=aukcja.Substring(zakres_od,aukcja.IndexOf(".html",zakres_od)-zakres_od);
										user_id="-";									
										zakres_od = aukcja.IndexOf("<a href=\"http://")+16;
										link="http://"+aukcja.Substring(zakres_od,aukcja.IndexOf("\"",zakres_od)-zakres_od);
										
										// The title is the first `><span>` text after the link.
										zakres_od = aukcja.IndexOf("><span>",zakres_od)+7;
										tytul=aukcja.Substring(zakres_od,aukcja.IndexOf("<",zakres_od)-zakres_od);
										
										//czas do konca
										time_to_end="-";										
										
										//kupiono
										purchased_items="-";									
								
										//cena
										cena="0";
										// Without a price paragraph the price stays "0". Otherwise
										// the whole paragraph has its tags stripped and its spaces
										// and "zł" removed, so "1 200 zł" becomes "1200".
										zakres_od=aukcja.IndexOf("<p class=\"price");
										if (zakres_od>=0)
										{
											cena=aukcja.Substring(zakres_od,aukcja.IndexOf("</p>",zakres_od)-zakres_od).Trim();
											cena = Regex.Replace(cena, @"<.*?>", string.Empty);
											cena = cena.Replace(".",",").Replace(" ","").Replace("zł","");						
										}																			
                    
										cena2=0.0;
										try
										{
											cena2=Convert.ToDouble(cena);
										}catch(Exception){}						

										//cena buy now?												
										cena_buy_now="";

										//postage?
										cena_z_dostawa="";

										//dodatkowe info
										addinfo="";
										// The extra info is the first span inside the breadcrumb
										// block, read only when the block is found past position
										// 0.
										zakres_od=aukcja.IndexOf("<small class=\"breadcrumb");
										if (zakres_od>0)
										{
											zakres_od = aukcja.IndexOf("<span>",zakres_od) +6;
											addinfo=aukcja.Substring(zakres_od,aukcja.IndexOf("</span>",zakres_od)-zakres_od);																
										}

										actionfound=false;

										//check containt
										if (cena2>=Convert.ToDouble(f1.getParamFromLine("aukcja_cenaod",taskLine)))
										{											
										if (cena2<=Convert.ToDouble(f1.getParamFromLine("aukcja_cenado",taskLine))||Convert.ToDouble(f1.getParamFromLine("aukcja_cenado",taskLine))==0)
										{
											//check id action
											for (int a=0;a<f1.auctionList.Count ;a++		)
											{
												ob = (auctionObj) f1.auctionList[a];
												if (ob.AuctionId==id_aukcji && ob.portal.portal==portal.portal)actionfound=true;
											}										
										}else actionfound=true;
										}else actionfound=true;

										if (!actionfound)
										{
											if ((ilosc_aukcji<maxNewPerPage && maxNewPerPage>0)||maxNewPerPage==0)
											{										
												ilosc_aukcji++;
												foundNewAction=true;
												auctionObj ao_s = new auctionObj(id_aukcji, link, images, tytul, user_id, cena, cena_z_dostawa, addinfo, portal,true,time_to_end,purchased_items);
												addAuctionToDB(ao_s);
											}																			
										}
										
									}catch(Exception e)
									{
										f1.addText("Parse auction error: "+e.ToString()+" | "+aukcja,true);
									}
								}
								
							}
							if (foundNewAction)f1.auctionFinderNotify(taskLine,"");

							if (pag>1)
							{
									//sleep random time
									int sleeptime = f1.ranWait.Next(Convert.ToInt32(f1.getParamFromLine("aukcja_czas_od",taskLine)),Convert.ToInt32(f1.getParamFromLine("aukcja_czas_do",taskLine)));
									f1.addText(about.jezyk[181]+": "+sleeptime+" "+about.jezyk[38],false);
									System.Threading.Thread.Sleep(sleeptime);
							}
						}else
						{
							f1.addText(about.jezyk[186],false);
							break;
						}	
					}
				}
		 }
		} //if olx.pl



		 // Listings are article blocks, and image URLs are those on i.ebayimg hosts.
		 if ( portal.portal=="mobile.de")
		 {
		//parametry URL
		string search_phrase= f1.getParamFromLine("aukcja_szukana_fraza",taskLine);
		search_phrase = search_phrase.Replace(" ","+");
		string search_url = f1.getParamFromLine("aukcja_url",taskLine).Replace("{search-phrase}",search_phrase).Replace("{user-id}",search_phrase).Replace("{page}","1"); 
		//pierwsze zapytanie po strone
		f1.addText(search_url,false);		 
		string inPageVar = f1.getUrlContent(search_url);

		 //jesli content ok to robimy ...
		 if (inPageVar!="")
		 {
				int zakres_od=0;
				//petla po stronnach
				for (int stro=1;  stro<=pag;stro++)
				{		 
					ilosc_aukcji=0;
	
					//jesli aktywny wyszukiwacz wylaczony
					if (f1.stopFlag==1) break;
	
					//znowu proby aukcji
					foundNewAction = false;
					f1.addText(about.jezyk[182]+": "+portal.portal+" > "+search_phrase+" > "+Convert.ToString(stro),false);

					if (stro>1)
					{
						 //parametry URL
						 search_url = f1.getParamFromLine("aukcja_url",taskLine).Replace("{search-phrase}",search_phrase).Replace("{user-id}",search_phrase).Replace("{page}",Convert.ToString(stro));
						 //zapytanie po strone
						 inPageVar = f1.getUrlContent(search_url);		 
						 f1.addText(search_url,false);		 
					}
					if (inPageVar!="")
					{



						//wycinanie bzdury
						inPageVar=inPageVar.Replace(Environment.NewLine,"").Replace("\r\n","").Replace("\n","").Replace("\r","");
						inPageVar=inPageVar.Replace("  "," ").Replace("  "," ").Replace("  "," ").Replace("  "," ").Replace(">   <","><").Replace(">  <","><").Replace("> <","><").Replace(">\t\t<","><").Replace(">\t<","><").Replace("\t","");
	
						//aukcje
						regex = new Regex("<article id=(.*?)</article>", toread);
					 	matches = regex.Matches(inPageVar);			
						if (matches.Count>0)
						{

							foreach (Match ma in matches) 
							{

								aukcja = ma.Value;
								
								try
								{
									//format u nas aukcji.
									regex = new Regex("http:\\/\\/i.ebayimg(.*?)\"", toread);
									matches2 = regex.Matches(aukcja);
									ArrayList images = new ArrayList();
									foreach (Match ma2 in matches2) 									
									images.Add(ma2.Value.Replace("\"",""));
									
									// This first read of the link serves only to derive the id,
									// which is the text after the last '/' up to the next '.'.
									// "/a/b/12345.html" gives "12345".
									zakres_od = aukcja.IndexOf("<a id=");
									zakres_od = aukcja.IndexOf("href=\"",zakres_od)+6;
									link=aukcja.Substring(zakres_od,aukcja.IndexOf("\"",zakres_od)-zakres_od);
									zakres_od = link.LastIndexOf("/")+1;
									id_aukcji="";
									id_aukcji=link.Substring(zakres_od,link.IndexOf(".",zakres_od)-zakres_od);
									
									// `dealer-information">` is 20 characters. The dealer text is
									// read up to the next "</div>", with tags and &nbsp; stripped.
									zakres_od = aukcja.IndexOf("dealer-information\">")+20;
									user_id=aukcja.Substring(zakres_od,aukcja.IndexOf("</div>",zakres_od)-zakres_od);
									user_id = Regex.Replace(user_id, @"<.*?>", string.Empty).Replace("&nbsp;","").Trim();

									zakres_od = aukcja.IndexOf("<a id=");
									zakres_od = aukcja.IndexOf("href=\"",zakres_od)+6;
									// The link is read again from the same href and this time gets
									// the site host in front.
									link="http://www.mobile.de"+aukcja.Substring(zakres_od,aukcja.IndexOf("\"",zakres_od)-zakres_od);
									
									// The title is searched from the href position onward, after
									// the 23-character marker.
									zakres_od = aukcja.IndexOf("class=\"visible-tablet\">",zakres_od)+23;
									tytul=aukcja.Substring(zakres_od,aukcja.IndexOf("<",zakres_od)-zakres_od);


									
									//czas do konca
									time_to_end="-";										
									
									//kupiono
									purchased_items="-";									
									
									//cena									
									cena="0";
									// The price is read up to the next space after the
									// 28-character marker. Dots are removed as thousands
									// separators, so "12.500" becomes 12500.
									zakres_od=aukcja.IndexOf("seller-currency pull-right\">");
									if (zakres_od>=0)
									{
										zakres_od=zakres_od+28;
										cena=aukcja.Substring(zakres_od,aukcja.IndexOf(" ",zakres_od)-zakres_od).Trim();		
										cena = cena.Replace(".","").Replace(" ","").Replace("zł","");																								
									}

									cena2=0.0;
									try
									{
										cena2=Convert.ToDouble(cena);
									}catch(Exception){}

									//cena buy now?												
									cena_buy_now="";										

									//postage?
									cena_z_dostawa="";

									//dodatkowe info
									addinfo="";									
									// The gross price text is kept as display text in the extra
									// info, with &nbsp; turned into spaces. The marker is 58
									// characters long.
									zakres_od=aukcja.IndexOf("<span class=\"price gross-price buyer-currency pull-right\">");
									if (zakres_od>=0)
									{
										zakres_od=zakres_od+58;
										addinfo=aukcja.Substring(zakres_od,aukcja.IndexOf("<",zakres_od)-zakres_od);
										addinfo = addinfo.Replace("&nbsp;"," ");
									}
									
									actionfound=false;
									//check containt
									if (cena2>=Convert.ToDouble(f1.getParamFromLine("aukcja_cenaod",taskLine)))
									{											
									if (cena2<=Convert.ToDouble(f1.getParamFromLine("aukcja_cenado",taskLine))||Convert.ToDouble(f1.getParamFromLine("aukcja_cenado",taskLine))==0)
									{
										//check id action
										for (int a=0;a<f1.auctionList.Count ;a++		)
										{
											ob = (auctionObj) f1.auctionList[a];
											if (ob.AuctionId==id_aukcji && ob.portal.portal==portal.portal)actionfound=true;
										}										
									}else actionfound=true;
									}else actionfound=true;

									if (!actionfound)
									{
										if ((ilosc_aukcji<maxNewPerPage && maxNewPerPage>0)||maxNewPerPage==0)
										{										
											ilosc_aukcji++;
											foundNewAction=true;
											auctionObj ao_s = new auctionObj(id_aukcji, link, images, tytul, user_id, cena, cena_z_dostawa, addinfo, portal,true,time_to_end,purchased_items);
											addAuctionToDB(ao_s);
										}																			
									}
									
								}catch(Exception e)
								{
									f1.addText("Parse auction error: "+e.ToString()+" | "+aukcja,true);
								}									
								
							}
							if (foundNewAction)f1.auctionFinderNotify(taskLine,"");

							if (pag>1)
							{
									//sleep random time
									int sleeptime = f1.ranWait.Next(Convert.ToInt32(f1.getParamFromLine("aukcja_czas_od",taskLine)),Convert.ToInt32(f1.getParamFromLine("aukcja_czas_do",taskLine)));
									f1.addText(about.jezyk[181]+": "+sleeptime+" "+about.jezyk[38],false);
									System.Threading.Thread.Sleep(sleeptime);
							}
						}else
						{
							f1.addText(about.jezyk[186],false);
							break;
						}	
					}
				
				}
		 }
		} //if mobile.de
	}


	/// <summary>
	/// Rewrites the whole local file from auctionList. The file is first created empty, or
	/// truncated, and then every listing is written in one pass. An error goes to the log.
	/// </summary>
	public void saveDB(){
		 //save in file

		try
		{
			//utworzenie uchwytu do pliku bazy
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(f1.dbPath));
			// File.Create followed by an immediate dispose leaves an empty file, and the append
			// stream below then writes the full list. With an empty auctionList the file ends up
			// empty.
			using (fs = File.Create(f1.dbPath)){}
			using (fs = new System.IO.FileStream(f1.dbPath, System.IO.FileMode.Append, System.IO.FileAccess.Write))
			//stream writer
			using (sw = new StreamWriter(fs))
			{
				// All lines are built into one string and written in a single call, so memory use
				// grows with the list.
				string line="";
				zdjecie="";
				//petla
				for (int a=0;a<f1.auctionList.Count ;a++ )
				{
					ob = (auctionObj) f1.auctionList[a];
					zdjecie="";
					// Only the last photo URL is stored. Values are written as they are, with no
					// escaping of "###" or line breaks.
					if (ob.photos!=null && ob.photos.Count>0)zdjecie=Convert.ToString(ob.photos[ob.photos.Count-1]);
					//dopisujemy aukcje
					line+=ob.AuctionId+"###"+ob.Link+"###"+zdjecie+"###"+ob.tytul+"###"+ob.user_id+"###"+ob.Price+"###"+ob.cena_z_dostawa+"###"+ob.addinfo+"###"+ob.portal.id+"###"+ob.visible+"###"+ob.time_to_end+"###"+ob.purchased_items+"\n";
				}
				//zapis
				sw.Write(line);
			}
		}catch(Exception e){f1.addText(e.Message,false);}
	}


	/// <summary>
	/// Appends one listing to the local file, creating the file first if it does not exist. It uses
	/// the same twelve-field "###" format as saveDB, and an error goes to the log.
	/// </summary>
	public void addToDB(auctionObj ao)
	{
		 //save in file
		try
		{
			// The file is created only when it is missing. Unlike saveDB, the directory is not
			// created here, so a missing folder makes the open fail, and the message is logged.
			if (!File.Exists(f1.dbPath)) {using (fs = File.Create(f1.dbPath)){}}
			using (fs = new System.IO.FileStream(f1.dbPath, System.IO.FileMode.Append, System.IO.FileAccess.Write))
			//stream writer
			using (sw = new StreamWriter(fs))
			{
				string line="";
				zdjecie="";
				// Like saveDB, only the last photo URL is written, followed by the same twelve
				// fields in the same order.
				if (ao.photos!=null && ao.photos.Count>0)zdjecie=Convert.ToString(ao.photos[ao.photos.Count-1]);
				line =ao.AuctionId+"###"+ao.Link+"###"+zdjecie+"###"+ao.tytul+"###"+ao.user_id+"###"+ao.Price+"###"+ao.cena_z_dostawa+"###"+ao.addinfo+"###"+ao.portal.id+"###"+ao.visible+"###"+ao.time_to_end+"###"+ao.purchased_items+"\n";

				//zapis
				sw.Write(line);
			}
		}catch(Exception e){f1.addText(e.Message,false);}
	}



	/// <summary>
	/// The listing joins auctionList before any file write, so the duplicate checks in start see it
	/// even when the write fails. The file is written only when uselocaldb is exactly the string
	/// "true".
	/// </summary>
	public void addAuctionToDB(auctionObj ao)
	{
		//dolaczamy do klasy
		f1.auctionList.Add(ao);
		//dopisujemy czasowa lokalna baze danych
		if (about.uselocaldb=="true")		
			addToDB(ao);
	}


   }
}
