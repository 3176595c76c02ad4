/*
 * Starts the program, builds its one shared instance and cleans up at exit. Main turns on visual
 * styles, stores a new RANDCREATURE in the static Global, calls Run, forces a garbage collection
 * through OnProgramEnd, then waits on the program window. The constructor sets the start values
 * Run begins from: empty string and integer lists, tables split from comma-separated literals, two
 * fixed-size arrays, two text files opened by name, and counters and flags. Because the
 * constructor runs inside Main before Run, those tables are filled and both named files are
 * created before Run executes.
 */
using System;

namespace RANDCREATURE
{
    public partial class RANDCREATURE
    {
        /// <summary>
        /// Marked with the runtime's Cleanup attribute, and Main also calls it directly once Run
        /// returns. Its only work is a parameterless GC.Collect, which forces an immediate
        /// collection of all generations.
        /// </summary>
        [KPL.Extensibility.Cleanup()]
        public static void OnProgramEnd()
        {
            System.GC.Collect();
        }

        /// <summary>
        /// The order of steps matters. Visual styles are enabled before any object is built, and
        /// Global is assigned before Run starts. Cleanup runs before the wait on the window, so the
        /// forced collection happens when Run returns, not when the window closes.
        /// </summary>
        public static void Main()
        {
            // Application.EnableVisualStyles only affects controls created after it is called.
            // Calling it first, ahead of the constructor and Run, means it covers every control
            // those two create.
            System.Windows.Forms.Application.EnableVisualStyles();
            // The instance is stored in the static Global before Run is called, so any code that
            // reaches the instance through Global while Run executes finds it set.
            Global = new RANDCREATURE();
            Global.Run();
            // This direct call does not depend on how the Cleanup attribute on OnProgramEnd is
            // handled. The collection always happens at this point once Run returns normally.
            OnProgramEnd();
            // WaitForExit is the last call, so Main does not return until it does. The garbage
            // collection has already run by then.
            RuntimeLibrary.ProgramWindow.WaitForExit();
        }

        /// <summary>
        /// Gives each field it names a start value. Every list field gets a new, non-null, empty
        /// list unless a literal table is split into it, so code that adds to these lists never
        /// meets a null.
        /// </summary>
        public RANDCREATURE()
        {
            this.bplist = new Collections.StringList();
            this.adjlist = new Collections.StringList();
            // creaturefile is a TextOutputFile made with new, not opened by name here, unlike
            // entityfile and DFLC below.
            this.creaturefile = new FileIO.TextOutputFile();
            this.skinlist = new Collections.StringList();
            this.hairlist = new Collections.StringList();
            this.eyelist = new Collections.StringList();
            this.colorlist = new Collections.StringList();
            this.slimecolor = new Collections.StringList();
            this.dumblist = new Collections.StringList();
            this.featherlist = new Collections.StringList();
            this.scalelist = new Collections.StringList();
            this.scalecolor = new Collections.StringList();
            // sizeavgx2 is the only numeric field set here to something other than zero. Every
            // other counter and accumulator in the constructor starts at 0 or 0.0.
            this.sizeavgx2 = 150000;
            this.allmobnamelist = new Collections.StringList();
            this.tagdata = new Collections.StringList();
            this.entitydata = new Collections.StringList();
            this.alldata = new Collections.StringList();
            // The six name tables nameCS through nameVE are each split with a third argument of
            // true. The Cb and Vb tables further down pass only the separator. Only commas
            // separate items, so entries such as "rw bl" and "fly " stay single items with their
            // spaces. Repeated entries, such as the long run of "g", remain separate items and
            // each one counts toward the list's length.
            this.nameCS = StringLibrary.Strings.Split("t,w,bl,c,gr,rw bl,p,p,p,f,p,g,k,cr,r,c,k,sn,sp,st,wh,l,b,p,k,p,gr,p,sw,l,wr,c,l,p,m,k,gr,h,l,m,b,d,m,gr,b,m,t,l,thr,sl,m,sp,j,t,m,sp,br,sn,g,l,d,g,d,c,m,d,h,c,sh,p,g,ch,c,d,w,r,g,y,ll,g,p,t,r,ch,c,gr,fly,r,b,b,f,dr,h,b,g,m,gn,gn,w,l,gr,fr,sp,w,wh,b,n,m,m,t,b,r,r,bl,h,sk,r,st,c,st,c,m,c,gr,bl,s,sw,m,h,b,t,n,h,g,c,t,p,pl,b,b,d,f,r,m,c,w,gr,b,p,p,c,b,m,r,w,l,l,j,ch,g,m,ch,b,g,g,g,g,g,g,g,g,g,g,c,cr,v,rh,g,h,g,g,m,b,m,w,ch,fl,dr,cr,v,bl,c,m,cr,h,fl,h,gr,r,cr,dr,bl,b,m,m,j,p,bl,c,r,g,c,pl,c,cr,l,c,sp,h,sp,h,n,f,m,r,w,l,w,sp,fly ,gn,l,r,s,sn,b,l,m,p,sc,t,h,h,squ,fly,r,squ,squ,ch,m,s,cl,h,l,r,r,r,h,sh,tr,h,s,gl,p,s,fl,m,j,squ,g,l,l,b,b,b,kn,ch,tr,m,g,p,dw,h,g,k,gr,tr,dr,s,c,g,cycl,m,y,s,bl,w,f,p,b,gr,bl,str,n,h,hydr,m,s,s,r,cr,b,r,m,tr,m,sp,c,c,l,sn,m,sw,c,r,s,r,w,c,k,k,p,k,gr,b,sk,gr,h,r,w,c,w,d,c,m,hy,m,k,j,c,sl,sp,p,bl,b,sl,b,pyth,t,l,st,lynx", ",", true);
            // Several items in this table begin or end with a space, for example " f" and "n ".
            // Splitting on commas keeps those spaces as part of the items.
            this.nameCM = StringLibrary.Strings.Split("j,rd,n,ckl,r,l,ckb,ng,ng,n l,ttl,ng,n ,mp,r,lc,n p,r,gr,n,r,gr,n, f,lc,nt p,r,gr,n, f,lc,w,str,v,ss,w,wl sn,wy ,rr,rk wh,t,t, st,wl b,rn ,r,k,k,p,rr,t gr, p,rr,ff,r,k,spr,m,ck,t,v,b,rd p,ch,f,c,ch,f,c,d l,v,b,gp,str,lb,tr,wl gr,t h,rn,t h,rn,d ,gl,rnb,v,b,rd m,sk,sk,d l,v,b,sht,ms,ssh,pp,rk sc,rp,nt,s,squ,t,d,r j,mp,mp,ng sp,d,rm,t,n sn,d,r br,wn r,cl,s,wn r,cl,s, sp,d,ck, l,p,p,rd g,ck,s,rt t,rt,s,l, m,nst,l,nk,rs,ck,t,r b,ff,l,nd,s,m,lp,c,n,f,f,wl bl,rk,bb,qu,pm,nt w,g,m,r,nt,ff,ch l,rg,tl,tt,rfly m,n,r,g,n, b,mbl,b,t m,nt,rm,t h,m, m,nt,m, d,lr,mpr, s,t wh,t,ny d,gf,bb,g,ng sp,tt,l,sk,rs,k, sh,rtf,k, l,ngf,g,f bl,ckt,f wh,t,t,mm,rh,ng,t, c,mm, m,nt,ngr,l,c,rg,ng,r ,lkf,p,p,f,nf,sh ,c,rdf,rl,l,b,rr,c,d, gr,n, bl,f,rwh,pp,r l,ngn,s,g,rf,k,typ,r gr,r bl,cc,c,qu, rh,s,g,ndh,ll,g,t,zz,nd,nd, g,g,nt,pyb,r,dg,s,d p,nd,l,ph,rth,p,g,t,z,ll,ndr,mp,nz,n,b,r,ll,r,ng,t,bb,n s,m,bb,n wh,t, h,nd,bb,n bl,ck h,nd,bb,n gr,bb,n s,lv,bb,n p,l,t,bb,n b,l,bb,n wh,t, br,w,bb,n bl,ck cr,st,m,l  h,c,d,l, s,ltw,t,lt,r,n,c,r,r,ff,n, b,dg,nt t,rt,s,g,nt,c t,rt,s,rm,d,ll,sk,r p,l,lv,r,n,nch,ll,t,ng g,n,p,ng ,r,c,s c,v, cr,wl,nd c,v, ,gr,p h,pp,gm, cr,ndl,ngry h,sh b,lk b,lm,t sn,k,n d,v,r,th,r,py cr,wl,lth,rthw,gb,n,r,l,m,r,bb,r,nd gr,bb,nd c,v, b,v, dr,g,ch,l,m,ntm,n g,bbr,rl,v, fl,t,mp h,lm,v, bl,l,m,ntm,n ,m,ct,p,p,rd s,ttl,f,rc,ng,rs,sh, cr,rm wh,l,l,ph,nt s,rp s,t,l,xsqu,rr,gh,pp,t d,m,mbl,r fl,z,rd rh,n, tw, l,gg,rm kn,ckl,d,r ph,nt,c,t bl,z,v,r ,tt, ,tt,tt,pp,ng t,rtl,ll,g,t,r sn,pp,ng t,rtl,v,x,l,nd t,rtl,rp,n d,s,g,rm,mst,dg,h,rr,l fly,ng squ,rr,rr,l gr,rr,l r,pm,ss,st,lm,wnf,gf,mpr, br, b, th,rnb,tf,sh sp,tt,rr,nch,t st,lh,k,h,rs,ss,ff,r wh,t, sp,tt,l,nd,ck,r,llyf,sh s, n,ttl,g,nt,c squ,ngf,ch cl,llh,d br,llh,d y,ll,llh,d bl,f,f,sh b,nd,t r,nb,lly s,lf,m,bl,b,ml,gr,n,c,g,l,ss,s br,nz,tt,n,t,t,squ,zz,lf ,c,x,k d,m,l,nd,c f,ngl,ghtw,rp,rs, s,rp, m,nst,c,d,l, c,v,t l,rg,l, d,g n,k,gl,dyt,l,mp f,r,d,r c,v,v,v, f,bst,r c,v,k, f,r,gg,t p,rr,l,m,ntm,n f,r,l,m,ntm,n m,gm,l,m,ntm,n ,r,l,m,ntm,n m,ll,w c,v,v, sw,ll,mph,b,pt,l,rp,d,ld b,t,ng,r,l,dd,ch,dn,rc,p,n,ngsn,k, l,ng,bc,n tr, fr,r,ttl,sn,k,s,pp,rh,d sn,k,b,mb,ng,t,p,ss,ng,s,n,n,c,nd,n,t,r l,z,ng c,br,c,l,ck,p,ch,d,r m,nk,ng,l,ck m,mb,r sl,th b,shm,st,p,mp,l,rdv,n t,m,r", ",", true);
            this.nameCE = StringLibrary.Strings.Split("d,rm,l,rd,n,r,n,n,ch,w,n,ry,wy,wl,w,rk,n,rn,wl,t,t,n,n,t,n,l,d,rd,l,ss,d,wl,ll,d,rd,t,lfly,th,r,n,s,ck,ps,g,ng,r,l,r,l,rd,r,g,t,w,p,g,t,n,vy,ck,r,k,wl,t,n,r,n,nt,rch,fly,nfly,n,ry,n,rk,s,ll,sh,d,ng,n,n,r,ll,p,p,d,l,n,nth,n,l,sh,d,h,r,sh,n,sh,n,t,t,n,l,rp,sh,s,zzly,ck,r,x,n,s,r,lf,g,r,rd,c,r,nt,g,n,rd,r,h,ll,n,ng,d,d,ry,d,d,d,mp,r,s,r,x,lk,r,ch,ts,n,r,r,b,d,ll,rd,r,r,r,rm,d,t,n,r,r,r,n,r,k,r,t,b,thyst,s,b,l,sh,b,l,l,s,l,r,n,ffy,d,m,rn,d,rd,r,r,r,r,ch,tl,nk,rt,n,r,g,ng,l,t,d,nk,l,r,n,sh,sh,k,t,ck,d,ng,d,vy,d,d,r,l,d,d,sh,wn,wn,w,ck,d,r,w,n,ppy,rch,rf,n,lf,n,ld,n,ll,rn,n,tyr,nt,ps,n,r,tch,rd,ry,g,ng,l,r,ng,rpy,n,nt,r,c,lm,t,d,sh,ng,n,d,w,n,nt,nt,r,r,r,t,nk,g,l,x,t,m,rd,t,l,n,th,n,th,r,r,n,r,rk,n,t", ",", true);
            this.nameVS = StringLibrary.Strings.Split("o,o,o,o,o,e,a,o,ea,a,e,a,a,o,a,e,o,a,e,e,ea,e,e,o,o,e,o,a,a,oy,a,e,o,u,e,o,i,e,e,e,e,a,a,e,i,o,a,o,i,aa", ",", true);
            this.nameVM = StringLibrary.Strings.Split("oa,o,ue,a,i,a,a,io,a,i,e,ui,e,ui,i,e,ui,e,e,o,a,o,e,e,i,e,e,i,e,a,o,ia,e,e,i,e,a,o,i,i,o,a,e,a,o,a,o,o,o,a,o,o,i,i,e,o,oo,a,a,o,a,a,ee,a,a,a,o,ey,a,o,u,i,a,o,i,ee,e,o,a,ie,o,e,i,ea,-,a,e,ea,-,a,e,o,e,i,a,e,e,a,o,ea,o,e,ea,o,e,o,o,i,o,e,i,a,e,a,e,o,e,i,u,i,a,e,o,a,o,e,a,o,io,a,i,i,ou,i,u,o,ui,i,e,u,i,u,i,i,e,e,i,oo,ai,i,e,o,e,u,o,e,u,e,i,e,ai,e,o,eo,a,eo,a,e,e,e,o,oi,i,a,o,e,o,a,u,o,o,o,ee,i,oa,i,e,a,u,a,e,u,a,ei,ee,oo,a,a,a,ui,ea,o,ea,o,u,a,i,ui,e,a,o,i,e,e,au,i,o,oa,a,ee,u,e,o,a,i,e,a,o,o,ey,u,e,oa,ou,ai,a,o,oa,o,e,ou,ai,o,e,a,a,u,a,ey,ea,i,i,i,o,i,o,e,o,o,e,a,a,i,u,a,o,o,i,a,o,o,i,i,e,u,ee,a,i,ee,i,e,i,a,e,ea,e,a,e,o,o,ay,a,i,oe,a,a,u,eo,o,e,ee,i,i,o,a,ou,e,ue,i,u,i,o,ea,o,i,a,i,a,i,u,a,a,u,a,ea,u,a,ue,i,a,a,i,a,o,o,a,i,e,i,i,a,u,ea,i,ea,a,ee,o,a,oo,a,a,ue,e,u,ou,a,o,ou,o,i,a,o,u,a,a,a,a,i,a,i,a,a,a,e,oo,e,a,e,a,a,o,io,eo,a,a,ua,ee,a,a,e,a,i,i,a,o,o,o,i,a,u,a,i,o,ia,a,i,o,i,e,a,e,i,o,a,a,e,i,o,i,o,i,e,i,o,i,ea,e,i,o,i,i,o,i,e,o,e,i,o,a,e,e,a,e,u,o,o,i,e,a,a,e,u,u,i,o,e,o,i,a,o,ey,a,e,ia,o,oi,i,a,i,o,oi,a,i,u,o,ea,o,a,e,o,e,i,i,i,oa,i,u,u,ia,ee,i,o,a,iou,a,e,a,e,i,a,e,o,a,o,e,a,a,a,u,u,ea,e,a,i,e,e,a,ee,e,ou,e,u,e,e,ee,a,e,a,o,oo,u,a,a,e,o,e,a,ia,a,e,e,o,a,e,i,a,e,ea,a,e,a,o,ea,e,e,e,a,a,o,a,a,e,oa,e,u,e,e,a,e,o,e,e,a,a,e,o,u,a,eo,a,ea,u,e,i,o,o,e,oe,a,e,a,e,a,ea,a,ea,au,i,u,o,ui,e,o,o,e,a,e,o,a,e,u,i,a,i,o,o,e,e,o,u,i,e,a,o,a,o,a,oo,i,a,i,e,o,e,ea,o,e,e,a,i,u,i,a,o,a,i,u,ea,e,ee,o,o,i,o,u,o,io,e,e,i,e,a,a,e,e,e,o,ui,e,i,i,ui,e,a,ui,e,ui,e,e,i,u,u,e,e,a,o,o,i,a,i,a,ey,oo,ay,a,ay,o,a,a,i,o,e,e,i,a,o,ou,ee,ea,a,ea,o,a,u,e,i,e,o,e,o,ou,e,a,e,e,e,i,ea,e,ui,i,a,i,ui,u,i,oa,o,u,ea,o,u,ea,e,o,u,ea,a,i,e,i,a,e,a,ou,ai,o,o,ai,i,u,e,a,u,a,o,i,o,o,e,i,o,i,o,a,o,a,o,o,u,o,ia,o,i,i,o,au,e,a,ua,i,a,o,i,ai,i,ea,o,i,e,i,e,e,ou,a,e,i,i,a,e,e,o,ea,e,e,ea,o,e,o,o,o,i,e,a,a,a,a,o,e,o,a,e,o,o,o,i,i,e,a,a,a,e,i,o,e,a,a,e,i,a,o,u,i,e,e,a,i,e,e,a,a,e,e,a,i,o,e,e,a,u,a,o,a,a,e,a,o,i,ia,e,i,e,e,o,e,i,oa,oyo,a,a,oa,e,i,o,u,i,i,a,ay,a,u,o,a,u,ee,ee,o,a,a,e,a,ea,e,o,e,ea,a,e,o,a,i,oa,o,u,o,oo,e,a,o,o,i,o,i,a,i,o,e,o,a,a,a,u,i,o,i,e,o,a,o,i,a,a,ea,o,o,ea,u,a,e,o,a,i,a,a,io,a,a,i,oa", ",", true);
            this.nameVE = StringLibrary.Strings.Split("ay,e,e,e,e,i,ea,e,o,ey,ey,u,ie,e,e,o,e,e,o,e,e,ey,e,o,e,a,a,ue,ey,a,e,e,ee,ee,ea,e,e,e,ue,a,ay,o,e,e,a,a,e,a,e,ee,o,a,ay,ou,e,e,e,e,o,e,a,eye,e,e,e,a,a,o,a,e,e,e,e,e,e,ay,e,e,eye,e,e,e,e,i,e,ie,a,e,e,e,e,e,e,e,e,e,e,a,e,e,e,oo,a,a,e,e,e,e,e,o,i,e,a,a,a,ey,a,a,", ",", true);
            // These six lists start empty. They are separate objects from the six name tables
            // split just above.
            this.ncs = new Collections.StringList();
            this.ncm = new Collections.StringList();
            this.nce = new Collections.StringList();
            this.nvs = new Collections.StringList();
            this.nvm = new Collections.StringList();
            this.nve = new Collections.StringList();
            // The five dsc lists start empty here.
            this.dscSize = new Collections.StringList();
            this.dscAdj = new Collections.StringList();
            this.dscNoun = new Collections.StringList();
            this.dscDesc = new Collections.StringList();
            this.dscVerb = new Collections.StringList();
            // flies starts false, and so does clothes further down.
            this.flies = false;
            this.bloodcolor = new Collections.StringList();
            this.ttl = new Collections.StringList();
            // Opened by a bare file name with no directory. Because this happens in the
            // constructor, the file is created when Main builds the instance, before Run starts.
            this.entityfile = FileIO.FileIO.CreateTextFile("entity_random_rc.txt");
            // The ent lists from entweapon through entcommon, along with itemimp, sitetype,
            // art_facet and art_image, all start empty.
            this.entweapon = new Collections.StringList();
            this.entarmor = new Collections.StringList();
            this.enthelm = new Collections.StringList();
            this.entgloves = new Collections.StringList();
            this.entpants = new Collections.StringList();
            this.entshoes = new Collections.StringList();
            this.entshield = new Collections.StringList();
            this.entinstrument = new Collections.StringList();
            this.enttool = new Collections.StringList();
            this.enttoy = new Collections.StringList();
            this.enttrapcomp = new Collections.StringList();
            this.entsymbol = new Collections.StringList();
            this.entsphere = new Collections.StringList();
            this.enttop80 = new Collections.StringList();
            this.enttop60 = new Collections.StringList();
            this.enttop40 = new Collections.StringList();
            this.enttop20 = new Collections.StringList();
            this.entland = new Collections.StringList();
            this.entconstruct = new Collections.StringList();
            this.entlow60 = new Collections.StringList();
            this.entlow40 = new Collections.StringList();
            this.entlow20 = new Collections.StringList();
            this.entprof80 = new Collections.StringList();
            this.entprof60 = new Collections.StringList();
            this.entprof40 = new Collections.StringList();
            this.entprof20 = new Collections.StringList();
            this.entethics1 = new Collections.StringList();
            this.entethics2 = new Collections.StringList();
            this.itemimp = new Collections.StringList();
            this.entcommon = new Collections.StringList();
            this.sitetype = new Collections.StringList();
            this.art_facet = new Collections.StringList();
            this.art_image = new Collections.StringList();
            this.clothes = false;
            // entitycount starts at zero.
            this.entitycount = 0;
            // Like entityfile, DFLC is opened by a bare file name at construction time, so this
            // file is also created before Run starts.
            this.DFLC = FileIO.FileIO.CreateTextFile("language_RANDOM.txt");
            this.Symbols = new Collections.StringList();
            this.Words = new Collections.StringList();
            this.friendlywords = new Collections.StringList();
            this.secondwords = new Collections.StringList();
            // Prefix is an IntegerList rather than a StringList, as is Wordlength further down.
            this.Prefix = new Collections.IntegerList();
            // FixString is a fixed array of two StringList slots, so valid indexes are only 1 and
            // 2.
            this.FixString = KPL.Core.Libraries.RuntimeHelper.CreateArray(typeof(Collections.StringList), new int[] { 2 });
            this.FixCV = new Collections.StringList();
            // lang starts empty and is never read; LangCreate takes the language name as its own
            // lang parameter.
            this.lang = "";
            // totalfails starts at zero. fails and uberfails are also set to zero further down.
            this.totalfails = 0;
            this.Wordlength = new Collections.IntegerList();
            this.fixes = new Collections.StringList();
            this.allprint = new Collections.StringList();
            // wordsym has exactly 4096 IntegerList slots. Any index used with it must stay between
            // 1 and 4096.
            this.wordsym = KPL.Core.Libraries.RuntimeHelper.CreateArray(typeof(Collections.IntegerList), new int[] { 4096 });
            // cs, cm, ce, vs, vm and ve start empty. They are distinct from both the name tables
            // and the ncs–nve lists above.
            this.cs = new Collections.StringList();
            this.cm = new Collections.StringList();
            this.ce = new Collections.StringList();
            this.vs = new Collections.StringList();
            this.vm = new Collections.StringList();
            this.ve = new Collections.StringList();
            this.addedlist = new Collections.StringList();
            // The five double fields avglength, avgparts, reglength, regparts and ct start at 0.0.
            // They are typed as doubles, so values derived from them are not truncated to
            // integers.
            this.avglength = 0.0d;
            this.avgparts = 0.0d;
            this.reglength = 0.0d;
            this.regparts = 0.0d;
            this.ct = 0.0d;
            this.vowellist = new Collections.StringList();
            this.consolist = new Collections.StringList();
            this.swaplist = new Collections.StringList();
            // repeat is the only boolean set true here. flies and clothes both start false.
            this.repeat = true;
            this.fails = 0;
            this.uberfails = 0;
            this.lengthadd = 0;
            // The three Cb tables and three Vb tables are split from their literals with only the
            // comma separator, unlike the name tables above, which also pass true.
            this.Cb1 = StringLibrary.Strings.Split("b,bl,br,c,ch,cl,cr,d,dr,dw,f,fl,fr,g,gh,gl,gn,gr,h,j,k,kn,l,m,n,p,ph,phl,phr,pl,qu,r,rh,s,sc,sch,scr,sh,shr,sk,sl,sm,sn,sp,spl,spr,squ,st,str,sw,t,th,thr,tr,tw,v,w,wh,wr,z", ",");
            // Some items carry a leading hyphen, such as "-f" here and "-i" in Vb2. The split
            // keeps the hyphen as part of the item.
            this.Cb2 = StringLibrary.Strings.Split("b,bb,bbl,bl,bm,br,bs,bsc,bst,btl,c,cc,ch,chl,chr,chs,ck,ckl,ckn,cl,cr,ct,ctr,d,ddl,dg,dl,dm,dn,dr,dv,f,-f,ff,ffl,ffr,fl,ft,g,gg,ggl,ght,ghtm,ghtn,gl,gm,gn,gr,h,k,kf,l,lb,lc,lch,ld,lg,lk,ll,lm,ls,lt,ltr,lv,lw,m,mb,mbl,mbr,mm,mp,mpk,mpl,mpr,mpt,ms,mst,n,nbr,nc,nch,ncl,nct,nd,ndl,ndn,ndr,nf,nfl,ng,ngd,ngl,ngr,nh,nj,nk,nkl,nn,nqu,nr,ns,nsl,nsp,nst,nstr,nsw,nt,nth,ntr,nv,nw,nz,p,ph,pl,pp,ppl,pr,pt,qu,r,rb,rbl,rc,rch,rcl,rd,rdl,rf,rfl,rg,rgl,rk,rkl,rl,rm,rn,rp,rpl,rpr,rqu,rr,rs,rsh,rt,rth,rthl,rtn,rtr,rv,s,sc,scl,sg,sh,shr,sk,sl,sm,sn,sp,ss,st,stl,stn,str,stw,t,tch,tchf,th,thf,thl,tl,tr,tt,ttl,v,w,wn,wsh,x,xc,xtr,ycl,yl,ym,ymm,yph,yr,ysm,yst,yw,z,zz,zzl", ",");
            this.Cb3 = StringLibrary.Strings.Split("b,c,ch,ck,ct,d,f,ff,ft,g,gg,gh,ght,gm,gn,h,k,l,lb,lch,ld,lf,lk,ll,lm,lp,lpt,ls,lt,lth,m,mb,mn,mp,mpt,n,nch,nct,nd,ng,ngs,ngth,nk,nn,ns,nt,nth,nts,p,pt,pth,r,rb,rch,rd,rk,rl,rld,rm,rn,rp,rsh,rst,rt,rth,s,sh,sk,sm,sp,ss,st,t,tch,th,w,wd,wk,wl,wn,ws,wt,wth,ypt,yr,yss,yst,yth,ythm", ",");
            this.Vb1 = StringLibrary.Strings.Split("a,ai,au,e,ea,ee,eu,i,o,oa,oi,oo,ou,u,ya,ye,yea,yo,you", ",");
            this.Vb2 = StringLibrary.Strings.Split("a,ai,ao,au,e,ea,eau,ee,eei,ei,eo,eou,eu,i,-i,ia,ie,io,iou,iu,o,oa,oe,oi,oo,ou,u,ua,ue,uee,ui,uie,uoi,uou,ya,ye,yo", ",");
            this.Vb3 = StringLibrary.Strings.Split("a,e,ea,ee,eo,i,ia,ie,io,o,oe,oo,u,y,ye", ",");
            // c1, c2, c3, v1, v2 and v3 start empty. They are separate objects from the Cb and Vb
            // tables filled just above.
            this.c1 = new Collections.StringList();
            this.c2 = new Collections.StringList();
            this.c3 = new Collections.StringList();
            this.v1 = new Collections.StringList();
            this.v2 = new Collections.StringList();
            this.v3 = new Collections.StringList();
            // Loopx is the last field set and starts at zero.
            this.Loopx = 0;
        }
    }
}
