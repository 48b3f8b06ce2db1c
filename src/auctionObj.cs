/*
 * Holds one auction listing as settable properties, all filled at once by the constructor from
 * twelve arguments. Prices, the remaining time and the purchased count are kept as strings, so any
 * parsing of them happens elsewhere.
 */
using System.Collections;
using System.Windows.Forms;

namespace auctionfinder
{
	public class auctionObj
	{
		public auctionObj(string id_aukcji, string link, ArrayList photos, string tytul, string user_id, 
		                   string cena, string cena_z_dostawa, string addinfo, auction portal, bool visible, 
		                   string time_to_end, string purchased_items) 
		{
			this.AuctionId = id_aukcji;
			this.Link = link;
			// The list reference is stored as passed, so later changes to the caller's list also
			// show up here.
			this.photos = photos;
			this.tytul = tytul;
			this.user_id = user_id;
			this.Price = cena;
			this.cena_z_dostawa = cena_z_dostawa;
			this.addinfo = addinfo;
			this.portal = portal;
			this.visible = visible;
			this.time_to_end = time_to_end;
			this.purchased_items = purchased_items;
		}
		public string AuctionId { get; set; }
		public string Link { get; set; }
		public ArrayList photos { get; set; }
		public string tytul { get; set; }
		public string user_id { get; set; }
		public string Price { get; set; }
		public bool visible { get; set; }
		public string cena_z_dostawa { get; set; }
		public string addinfo { get; set; }
		public string purchased_items { get; set; }
		public string time_to_end { get; set; }
		public auction portal { get; set; }
	}	
} 
