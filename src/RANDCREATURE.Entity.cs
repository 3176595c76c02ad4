/*
 * Writes one randomly built civilization definition as bracketed tag lines to the shared
 * entityfile writer, drawing each optional tag from shared string lists by per-item random rolls.
 * Each call bumps entitycount, shows it through Shell.Status and passes it to LangCreate with
 * name2 before any tags are written. The tags then follow in a fixed order: identity, equipment,
 * symbols, traits, sites, biomes, settings, religion, currency, artifact modifiers, professions
 * and ethics, ended by a blank line. The lists and entityfile are class state, so they must be
 * filled and open before AddEntity runs.
 */
using System;
using System.Windows.Forms;
using RuntimeLibrary;
using Collections;
using FileIO;
using MathLibrary;
using Microsoft.Win32;
using StringLibrary;


namespace RANDCREATURE
{
	////////////////////////////////////////
	public partial class RANDCREATURE
	{
		////////////////////////////////////////
		public void AddEntity(string name, string name2) {
		
		// The count is raised first, so the first call reports and passes 1 and the language is
		// made with the new number.
		entitycount= entitycount + 1;
		Shell.Status("Civilization " + entitycount.ToString());
		LangCreate (name2, entitycount);
		entityfile.WriteLine("[ENTITY:" + name2 + "]" );
		// The creature tag is built from name as CREATURE_<name>_RC, while the ENTITY and
		// TRANSLATION tags use name2.
		entityfile.WriteLine("	[CREATURE:CREATURE_" + name + "_RC]" );
		entityfile.WriteLine("	[TRANSLATION:" + name2 + "]" );
		entityfile.WriteLine("	[DIGGER:ITEM_WEAPON_PICK]" );
		//weapons
		int n = 0;
		// Lists are walked from 1 to Count. Each entry gets its own roll and is written when the
		// draw is below 40, so a five-item list can yield anywhere from none to all five lines.
		for (n = 1; n <= entweapon.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 40) == false) {
		}
		else {
		entityfile.WriteLine("	" + entweapon.Item(n));
		}
		}
		//armor
		for (n = 1; n <= entarmor.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 67) == false) {
		}
		else {
		// Armor-style entries get one suffix taken from entcommon, drawn again for each written
		// line. Two armor lines can therefore end differently.
		entityfile.WriteLine("	" + entarmor.Item(n) + entcommon.Item(MathLibrary.Math.Random(1,entcommon.Count)));

		}
		}
		for (n = 1; n <= enthelm.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 50) == false) {
		}
		else {
		entityfile.WriteLine("	" + enthelm.Item(n) + entcommon.Item(MathLibrary.Math.Random(1,entcommon.Count)));
		}
		}
		for (n = 1; n <= entgloves.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 67) == false) {
		}
		else {
		entityfile.WriteLine("	" + entgloves.Item(n) + entcommon.Item(MathLibrary.Math.Random(1,entcommon.Count)));
		}
		}
		for (n = 1; n <= entpants.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 56) == false) {
		}
		else {
		entityfile.WriteLine("	" + entpants.Item(n) + entcommon.Item(MathLibrary.Math.Random(1,entcommon.Count)));
		}
		}
		for (n = 1; n <= entshoes.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 67) == false) {
		}
		else {
		entityfile.WriteLine("	" + entshoes.Item(n) + entcommon.Item(MathLibrary.Math.Random(1,entcommon.Count)));
		}
		}
		for (n = 1; n <= entshield.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 80) == false) {
		}
		else {
		entityfile.WriteLine("	" + entshield.Item(n));
		}
		}
		for (n = 1; n <= entinstrument.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 60) == false) {
		}
		else {
		entityfile.WriteLine("	" + entinstrument.Item(n));
		}
		}
		// The ballista ammo tag is a single fixed line with its own roll, not taken from a list.
		if ((MathLibrary.Math.Random(0,99) < 60) == false) {
		}
		else {
		entityfile.WriteLine("	[SIEGEAMMO:ITEM_SIEGEAMMO_BALLISTA]" );
		}
		for (n = 1; n <= enttool.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 24) == false) {
		}
		else {
		entityfile.WriteLine("	" + enttool.Item(n));
		}
		}
		for (n = 1; n <= enttoy.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 40) == false) {
		}
		else {
		entityfile.WriteLine("	" + enttoy.Item(n));
		}
		}
		for (n = 1; n <= enttrapcomp.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 60) == false) {
		}
		else {
		entityfile.WriteLine("	" + enttrapcomp.Item(n));
		}
		}
		//symbols
		entityfile.WriteLine("	[SELECT_SYMBOL:WAR:NAME_WAR]" );
		entityfile.WriteLine("	[SUBSELECT_SYMBOL:WAR:VIOLENT]" );
		entityfile.WriteLine("	[SELECT_SYMBOL:BATTLE:NAME_BATTLE]" );
		entityfile.WriteLine("	[SUBSELECT_SYMBOL:BATTLE:VIOLENT]" );
		entityfile.WriteLine("	[SELECT_SYMBOL:SIEGE:NAME_SIEGE]" );
		entityfile.WriteLine("	[SUBSELECT_SYMBOL:SIEGE:VIOLENT]" );
		entityfile.WriteLine("	[SELECT_SYMBOL:ROAD:NAME_ROAD]" );
		entityfile.WriteLine("	[SELECT_SYMBOL:TUNNEL:NAME_TUNNEL]" );
		entityfile.WriteLine("	[SELECT_SYMBOL:BRIDGE:NAME_BRIDGE]" );
		entityfile.WriteLine("	[SELECT_SYMBOL:WALL:NAME_WALL]" );
		// The four REMAINING picks and the six CULL picks are independent draws from entsymbol.
		// Repeats can occur, and the same symbol can be both selected and culled.
		for (n = 1; n <= 4; n ++) {
		entityfile.WriteLine("	[SELECT_SYMBOL:REMAINING:" + entsymbol.Item(MathLibrary.Math.Random(1,entsymbol.Count)) + "]" );
		}
		for (n = 1; n <= 6; n ++) {
		entityfile.WriteLine("	[CULL_SYMBOL:ALL:" + entsymbol.Item(MathLibrary.Math.Random(1,entsymbol.Count)) + "]" );
		}
		//civ names
		if (MathLibrary.Math.Random(1,5) == 1) {
			
		entityfile.WriteLine("	[SELECT_SYMBOL:CIV:NAME_ENTITY_KINGDOM]" );
		entityfile.WriteLine("	[SELECT_SYMBOL:SITE:NAME_ENTITY_TOWN_FOUNDER]" );
		}
		//adventure tier
		if (MathLibrary.Math.Random(0,4) < 3) {
		entityfile.WriteLine("	[ADVENTURE_TIER:4]" );
		}
		//color
		entityfile.WriteLine("	[FRIENDLY_COLOR:7:0:1]" );
		//clothing
		if (clothes) {
		entityfile.WriteLine("	[CLOTHING]" );
		}
		//top tier traits
		for (n = 1; n <= enttop80.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 80) == false) {
		}
		else {
		entityfile.WriteLine("	" + enttop80.Item(n));
		}
		}
		for (n = 1; n <= enttop60.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 60) == false) {
		}
		else {
		entityfile.WriteLine("	" + enttop60.Item(n));
		}
		}
		for (n = 1; n <= enttop40.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 40) == false) {
		}
		else {
		entityfile.WriteLine("	" + enttop40.Item(n));
		}
		}
		for (n = 1; n <= enttop20.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 20) == false) {
		}
		else {
		entityfile.WriteLine("	" + enttop20.Item(n));
		}
		}
		
		//sitetype
		n = MathLibrary.Math.Random(1,sitetype.Count);
		entityfile.WriteLine("	[DEFAULT_SITE_TYPE:" + sitetype.Item(n));
		entityfile.WriteLine("	[LIKES_SITE:" + sitetype.Item(n));
		entityfile.WriteLine("	[TOLERATES_SITE:" + sitetype.Item(n));
		// s is 1 or 2 extra tolerated sites, each drawn afresh, so a site may repeat the default
		// one.
		int s = MathLibrary.Math.Random(1,2);
		for (n = 1; n <= s; n ++) {
		entityfile.WriteLine("	[TOLERATES_SITE:" + sitetype.Item(MathLibrary.Math.Random(1,sitetype.Count)));
		}
		//biome
		s = MathLibrary.Math.Random(1,2);
		for (n = 1; n <= s; n ++) {
		// m is drawn once per pass so that START_BIOME and its BIOME_SUPPORT at 3 name the same
		// biome.
		int m =  MathLibrary.Math.Random(1,entland.Count);
		entityfile.WriteLine("	[START_BIOME:" + entland.Item(m) + "]" );
		entityfile.WriteLine("	[BIOME_SUPPORT:" + entland.Item(m) + ":3]" );
		}
		// Five more biomes are added with support 1. They may repeat each other or a start biome.
		for (n = 1; n <= 5; n ++) {
		entityfile.WriteLine("	[BIOME_SUPPORT:" + entland.Item(MathLibrary.Math.Random(1,entland.Count)) + ":1]" );
		}
		for (n = 1; n <= entconstruct.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 40) == false) {
		}
		else {
		entityfile.WriteLine("	" + entconstruct.Item(n));
		}
		}
		//settings
		entityfile.WriteLine("	[MAX_STARTING_CIV_NUMBER:100]" );
		entityfile.WriteLine("	[MAX_POP_NUMBER:10000]" );		
		entityfile.WriteLine("	[MAX_SITE_POP_NUMBER:120]" );
		//religion
		entityfile.WriteLine("	[RELIGION:PANTHEON]" );
		StringList sportage = new StringList();
		sportage.Add("	[ACTIVE_SEASON:SPRING]") ;
		sportage.Add("	[ACTIVE_SEASON:SUMMER]") ;
		sportage.Add("	[ACTIVE_SEASON:AUTUMN]") ;
		sportage.Add("	[ACTIVE_SEASON:WINTER]") ;
		for (n = 1; n <= 6; n ++) {
		// Six sphere picks are independent draws, so the same sphere can be written more than
		// once.
		entityfile.WriteLine("	[RELIGION_SPHERE:" + entsphere.Item(MathLibrary.Math.Random(1,entsphere.Count)) + "]");
		}
		for (n = 1; n <= 3; n ++) {
		// Each alignment pairs a random sphere with a value drawn from 0 to 512.
		entityfile.WriteLine("	[SPHERE_ALIGNMENT:" + entsphere.Item(MathLibrary.Math.Random(1,entsphere.Count)) + ":" + MathLibrary.Math.Random(0,512).ToString() + "]"); 
		}
		//currency

		entityfile.WriteLine("	[CURRENCY_BY_YEAR]") ;
		entityfile.WriteLine("	[CURRENCY:COPPER:1]") ;
		entityfile.WriteLine("	[CURRENCY:SILVER:5]") ;
		entityfile.WriteLine("	[CURRENCY:GOLD:15]") ;
		//artifacts
		for (n = 1; n <= 2; n ++) {
		// Each of the two passes writes one facet, one image element and one improvement modifier,
		// each with its own value drawn from 0 to 512.
		entityfile.WriteLine("	[ART_FACET_MODIFIER:" + art_facet.Item(MathLibrary.Math.Random(1,art_facet.Count)) + ":" + MathLibrary.Math.Random(0,512).ToString() + "]") ;
		entityfile.WriteLine("	[ART_IMAGE_ELEMENT_MODIFIER:" + art_image.Item(MathLibrary.Math.Random(1,art_image.Count)) + ":" + MathLibrary.Math.Random(0,512).ToString() + "]") ;
		entityfile.WriteLine("	[ITEM_IMPROVEMENT_MODIFIER:" + itemimp.Item(MathLibrary.Math.Random(1,itemimp.Count)) + ":" + MathLibrary.Math.Random(0,512).ToString() + "]") ;
		}
		    //scout
		entityfile.WriteLine("	[SCOUT]" );
		//low tier traits
		for (n = 1; n <= entlow60.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 60) == false) {
		}
		else {
		// Position 3 of entlow60 is never written as stored. When it passes its roll, it becomes a
		// BANDITRY tag with a value drawn from 0 to 512 is wrong here; the value is drawn from 0
		// to 50.
		if (!(n == 3)) {
		entityfile.WriteLine("	" + entlow60.Item(n));
		}
		else{
		entityfile.WriteLine("	[BANDITRY:" + MathLibrary.Math.Random(0,50).ToString() + "]");
		}
		}
		
		}
		for (n = 1; n <= entlow40.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 40) == false) {
		}
		else {
		entityfile.WriteLine("	" + entlow40.Item(n));
		}
		}
		for (n = 1; n <= entlow20.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 20) == false) {
		}
		else {
		entityfile.WriteLine("	" + entlow20.Item(n));
		}
		}
		//profession traits
		for (n = 1; n <= entprof80.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 80) == false) {
		}
		else {
		entityfile.WriteLine("	" + entprof80.Item(n));
		}
		}
		for (n = 1; n <= entprof60.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 60) == false) {
		}
		else {
		entityfile.WriteLine("	" + entprof60.Item(n));
		}
		}
		for (n = 1; n <= entprof40.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 40) == false) {
		}
		else {
		entityfile.WriteLine("	" + entprof40.Item(n));
		}
		}
		for (n = 1; n <= entprof20.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 20) == false) {
		}
		else {
		entityfile.WriteLine("	" + entprof20.Item(n));
		}
		}
		// entprof80 is rolled a second time at 80, so one of its entries can appear twice in the
		// output.
		for (n = 1; n <= entprof80.Count; n ++) {
		if ((MathLibrary.Math.Random(0,99) < 80) == false) {
		}
		else {
		entityfile.WriteLine("	" + entprof80.Item(n));
		}
		}
		//ethics
		for (n = 1; n <= entethics1.Count; n ++) {
		// Every entethics1 entry is always written, with no roll. A random entethics2 item is
		// appended directly as its suffix.
		entityfile.WriteLine("	[ETHIC:" + entethics1.Item(n) + entethics2.Item(MathLibrary.Math.Random(1,entethics2.Count)));
		}
		    //varible position
		entityfile.WriteLine("	[VARIABLE_POSITIONS:ALL]" );
		
		// The blank line separates this entity from the next one written to the same file.
		entityfile.WriteLine("");
		
		}
	}
}
