/*
 * Converts Chinese text to toneless pinyin by looking up each character's GB2312 position in a
 * reading table that is expanded once, on first use. Convert encodes each character on its own,
 * turns a two-byte code into a zero-based index within the level-1 block, and appends that
 * reading. Anything else, including ASCII and characters outside the block, is copied unchanged.
 */
using System;
using System.Text;

namespace DRAREREN {
  // 汉字转拼音: GB2312 一级汉字(3755个)转为不带声调的拼音, 字与字之间不加分隔符("中文 abc" 转为 "zhongwen abc"),
  // ü 写作 v; 其他字符原样保留.
  public class Pinyin {
    // 一级汉字按 GB2312 编码顺序(B0A1 起, 每区 94 字, D7F9 止)的读音, 连续相同的读音写作 "读音+个数".
    // 由 Debian 软件包 unicode-data 15.0.0 的 Unihan 数据生成: Unihan_OtherMappings.txt 的 kGB0 定出字的编码,
    // Unihan_Readings.txt 的 kMandarin 取第一个(最常用的)读音, 去掉声调.
    private static string Table =
      "a2 ai13 an9 ang3 ao9 ba18 bai8 ban15 bang12 bao4 bo bao12 bei15 ben4 beng6 bi19 pi bi4 bian12 " +
      "biao4 bie4 bin6 bing9 bo17 po bo bu bo bu9 ca cai11 can7 cang5 cao5 ce5 ceng2 cha11 chai3 chan " +
      "can chan8 chang5 zhang chang7 chao9 che6 chen10 cheng15 chi3 shi chi12 chong5 chou12 chu16 " +
      "chuai chuan7 chuang6 chui5 chun7 chuo2 ci12 cong6 cou cu4 cuan3 cui8 cun3 cuo6 da6 dai12 dan15 " +
      "dang5 dao12 de3 deng7 di12 de di6 dian16 diao9 die7 ding9 diu dong10 dou8 du14 duan6 dui4 dun9 " +
      "duo12 e13 en er8 fa8 fan17 fang11 fei12 fen15 feng15 fu fou fu24 pu fu20 ga2 gai6 gan11 gang9 " +
      "gao10 ge11 ha ge5 gei gen2 geng7 gong15 gou9 gu18 gua6 guai3 guan11 guang3 gui16 gun3 guo6 ha " +
      "hai7 han19 hang3 hao9 he10 hao he7 hei2 hen4 heng5 hong9 hou7 hu18 hua9 huai5 huan3 hai huan10 " +
      "huang14 hui21 hun6 huo10 ji53 jia17 jian24 kan jian15 jiang13 jiao10 jue jiao17 jie9 ju jie9 ji " +
      "jie7 jin20 jing25 jiong2 jiu17 ju25 juan7 jue10 jun11 ka3 ge kai5 kan6 kang7 kao4 ke8 hai ke6 " +
      "ken4 keng2 kong4 kou4 ku7 kua5 kuai4 kuan2 kuang8 kui7 gui kui3 kun4 kuo4 la7 lai3 lan15 lang7 " +
      "lao9 lei le lei8 le lei2 leng3 li34 lia lian14 liang11 liao7 lao le liao4 lie5 lin12 ling14 " +
      "liu11 long9 lou6 lu20 lv14 luan6 lve2 lun7 luo12 ma9 mai6 man9 mang6 mao12 me mei16 men3 meng8 mi14 " +
      "mian9 miao8 mie2 min6 ming6 miu mo17 mou3 mu15 na7 nai5 nan3 nang nao5 ne nei2 nen neng ni11 " +
      "nian7 niang2 niao2 nie7 nin ning6 niu4 nong4 nu3 nv nuan nve2 nuo4 o ou7 pa6 pai6 pan8 pang5 pao7 " +
      "pei9 pen2 peng14 pi17 pian4 piao4 pie2 pin5 ping9 po8 pou pu7 bu pu7 qi36 qia3 qian22 qiang8 " +
      "qiao15 qie jia qie3 qin11 qing13 qiong2 qiu8 qu13 quan11 que gui que6 qun2 ran4 rang5 rao3 re2 " +
      "ren10 reng2 ri rong10 rou3 ru10 ruan2 rui3 run2 ruo2 sa3 sai4 san4 sang3 sao4 se3 sen seng sha9 " +
      "shai2 shan16 shang8 shao11 she12 shen16 sheng11 shi12 shen shi34 shou10 shu33 shua2 shuai4 " +
      "shuan2 shuang3 shei shui3 shun4 shuo4 si12 ci shi si2 song8 sou4 su12 suan3 sui11 sun3 suo8 ta9 " +
      "tai9 tan18 tang13 tao11 te teng4 ti15 tian8 tiao5 tie3 ting10 tong13 tou4 tu11 tuan2 tui6 tun3 " +
      "tuo9 ta tuo wa7 wai2 wan17 wang10 wei33 wen10 weng3 wo9 wu29 xi35 xia10 sha xia2 xian26 xiang20 " +
      "xiao3 xue xiao14 xie21 xin10 xing15 xiong7 xiu9 xu13 chu xu5 xuan10 xue6 xun14 ya16 yan33 " +
      "yang17 yao15 ye15 yi53 yin16 ying18 yo yong15 you20 yu29 xu yu15 yuan20 yue4 yao yue5 yun12 za3 " +
      "zai7 zan4 zang3 zao14 ze4 zei zen zeng2 ceng zeng zha4 ya zha5 za zha3 zhai6 zhan7 nian zhan9 " +
      "zhang15 zhao10 zhe10 zhen16 zheng15 zhi43 zhong11 zhou14 zhu15 zhe zhu10 zhua zhao zhuai zhuan6 " +
      "zhuang7 chui zhui5 zhun2 zhuo4 zuo zhuo3 zhe zhuo2 zi15 zong7 zou4 zu8 zuan2 zui4 zun2 zuo3 zha " +
      "zuo4";
    /// <summary>
    /// Expanded table with one reading per level-1 character in code order; it stays null until
    /// Load runs.
    /// </summary>
    private static string[] readings;
    private static Encoding gb=Encoding.GetEncoding("GB2312");

    /// <summary>
    /// Expands the run-length Table: the token "ai13" writes "ai" into the next 13 slots, while a
    /// bare token such as "bo" fills a single slot.
    /// </summary>
    private static void Load() {
      readings=new string[3755];
      int n=0;
      foreach(string t in Table.Split(' ')) {
        // Strips the trailing count and keeps the reading; if nothing was stripped, the two
        // lengths match and the count defaults to 1.
        string py=t.TrimEnd("0123456789".ToCharArray());
        int count=py.Length<t.Length?Int32.Parse(t.Substring(py.Length)):1;
        for(int i=0;i<count;i++) readings[n++]=py;
      }
    }

    public static string Convert(string src) {
      // Lazy load: the first call pays for expanding the table, and later calls reuse it.
      if(readings==null) Load();
      StringBuilder s=new StringBuilder();
      foreach(char c in src) {
        byte[] b=gb.GetBytes(c.ToString());
        // Each row has 94 cells starting at A1, so B0A1 gives 0, B1A1 gives 94, and D7F9 gives
        // 39*94+88 = 3754, the last slot. Lead bytes below B0 give negative values, and
        // single-byte results give -1.
        int index=b.Length==2?(b[0]-0xB0)*94+b[1]-0xA1:-1;
        // Codes after D7F9 in the last row, and every code in higher rows, exceed 3754, so the
        // original character is kept.
        if(index>=0&&index<3755) s.Append(readings[index]);
        else s.Append(c);
      }
      return s.ToString();
    }
  }
}
