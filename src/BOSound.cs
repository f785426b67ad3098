using UnityEngine;

/// <summary>
/// The sound catalogue: one method a clip, named as the clip under Resources "sound/". A form with
/// bool loops the clip on a channel of its own until its _Stop; a form with a GameObject loops it
/// on that object; beijing_yinxiao_* are the background music.
/// </summary>
public class BOSound
{
    const int CHANNEL_ONE_HOUZI_YINGYUE1 = 1;
    const int CHANNEL_COMMON_XIAOHAI_TIAOWU = 2;
    const int CHANNEL_FIVE_XIAOHAI_TINGYINYUE = 3;
    const int CHANNEL_SEVEN_PANXIE_ZOULU = 4;

    public static void OnInitScript()
    {
        SCSound.defaultPath = "sound/";
        BackGroundMusicScript.getBackGroundMusicScript();
    }

    static void Play(string name)
    {
        SCSound.Single.Play(name);
    }

    static void Loop(string name, int channel, bool loop)
    {
        if (loop) {
            SCSound.Single.Play(name, channel);
        } else {
            SCSound.Single.Play(name);
        }
    }

    public static void beijing_yinxiao_diba() { SCSound.Single.PlayBackgroundMusic("beijing_yinxiao_diba"); }
    public static void beijing_yinxiao_dier() { SCSound.Single.PlayBackgroundMusic("beijing_yinxiao_dier"); }
    public static void beijing_yinxiao_diliu() { SCSound.Single.PlayBackgroundMusic("beijing_yinxiao_diliu"); }
    public static void beijing_yinxiao_diqi() { SCSound.Single.PlayBackgroundMusic("beijing_yinxiao_diqi"); }
    public static void beijing_yinxiao_disan() { SCSound.Single.PlayBackgroundMusic("beijing_yinxiao_disan"); }
    public static void beijing_yinxiao_disi() { SCSound.Single.PlayBackgroundMusic("beijing_yinxiao_disi"); }
    public static void beijing_yinxiao_diwu() { SCSound.Single.PlayBackgroundMusic("beijing_yinxiao_diwu"); }
    public static void beijing_yinxiao_diyi() { SCSound.Single.PlayBackgroundMusic("beijing_yinxiao_diyi"); }
    public static void beijing_yinxiao_moshi() { SCSound.Single.PlayBackgroundMusic("beijing_yinxiao_moshi"); }
    public static void common_xiaohai_benda() { Play("common_xiaohai_benda"); }
    public static void common_xiaohai_guilian() { Play("common_xiaohai_guilian"); }
    public static void common_xiaohai_tiaowu(bool loop) { Loop("common_xiaohai_tiaowu", CHANNEL_COMMON_XIAOHAI_TIAOWU, loop); }
    public static void common_xiaohai_tiaowu_Stop() { SCSound.Single.Stop(CHANNEL_COMMON_XIAOHAI_TIAOWU); }
    public static void common_xiaohai_xiao() { Play("common_xiaohai_xiao"); }
    public static void common_xiaohai_yachixingxing() { Play("common_xiaohai_yachixingxing"); }
    public static void common_xiaohai_zhaoshou() { Play("common_xiaohai_zhaoshou"); }
    public static void eight_chengbao_baozha() { Play("eight_chengbao_baozha"); }
    public static void eight_hailang() { Play("eight_hailang"); }
    public static void eight_xiaohai_beizhuazhu() { Play("eight_xiaohai_beizhuazhu"); }
    public static void eight_xiaohai_beizhuazhuxiao() { Play("eight_xiaohai_beizhuazhuxiao"); }
    public static void eight_xiaohai_benda() { Play("eight_xiaohai_benda"); }
    public static void eight_xiaohai_chuxian() { Play("eight_xiaohai_chuxian"); }
    public static void eight_xiaohai_daijixiao() { Play("eight_xiaohai_daijixiao"); }
    public static void eight_xiaohai_duocan() { Play("eight_xiaohai_duocan"); }
    public static void eight_xiaohai_huishou() { Play("eight_xiaohai_huishou"); }
    public static void eight_xiaohai_toukui() { Play("eight_xiaohai_toukui"); }
    public static void eight_xiaohai_wuliao() { Play("eight_xiaohai_wuliao"); }
    public static void eight_xiuli() { Play("eight_xiuli"); }
    public static void fengmian_kaishi() { Play("fengmian_kaishi"); }
    public static void five_chuan_bianhua() { Play("five_chuan_bianhua"); }
    public static void five_hailang() { Play("five_hailang"); }
    public static void five_panxie_yaohuan() { Play("five_panxie_yaohuan"); }
    public static void five_piqiu_feiwu() { Play("five_piqiu_feiwu"); }
    public static void five_piqiu_tantiao() { Play("five_piqiu_tantiao"); }
    public static void five_qiqiu_bazhao() { Play("five_qiqiu_bazhao"); }
    public static void five_qiqiu_maochulai() { Play("five_qiqiu_maochulai"); }
    public static void five_san_chengkai() { Play("five_san_chengkai"); }
    public static void five_san_shoulong() { Play("five_san_shoulong"); }
    public static void five_san_xingxing() { Play("five_san_xingxing"); }
    public static void five_xiaohai_guozhichuxian() { Play("five_xiaohai_guozhichuxian"); }
    public static void five_xiaohai_heiguozhi() { Play("five_xiaohai_heiguozhi"); }
    public static void five_xiaohai_tingyinyue(bool loop) { Loop("five_xiaohai_tingyinyue", CHANNEL_FIVE_XIAOHAI_TINGYINYUE, loop); }
    public static void five_xiaohai_tingyinyue_Stop() { SCSound.Single.Stop(CHANNEL_FIVE_XIAOHAI_TINGYINYUE); }
    public static void five_xiaohai_xiao() { Play("five_xiaohai_xiao"); }
    public static void five_yongquan_bianhua() { Play("five_yongquan_bianhua"); }
    public static void five_yongquan_pengzhang() { Play("five_yongquan_pengzhang"); }
    public static void five_zhangpeng_guanmen() { Play("five_zhangpeng_guanmen"); }
    public static void five_zhangpeng_kaimen() { Play("five_zhangpeng_kaimen"); }
    public static void four_caihong() { Play("four_caihong"); }
    public static void four_daoju_quanpingtexiao() { Play("four_daoju_quanpingtexiao"); }
    public static void four_duohua_dianji() { Play("four_duohua_dianji"); }
    public static void four_huoche_pengqi() { Play("four_huoche_pengqi"); }
    public static void four_huoche_yunxing(GameObject g) { SCSound.Single.Play("four_huoche_yunxing", g, true); }
    public static void four_xiaonanhai_dianjitiao() { Play("four_xiaonanhai_dianjitiao"); }
    public static void four_xiaonanhai_paoshaxiao() { Play("four_xiaonanhai_paoshaxiao"); }
    public static void four_xiaoniao_peng() { Play("four_xiaoniao_peng"); }
    public static void four_xiaoniao_piao() { Play("four_xiaoniao_piao"); }
    public static void four_xiaonvhai_benda() { Play("four_xiaonvhai_benda"); }
    public static void four_xiaonvhai_dianjixiao() { Play("four_xiaonvhai_dianjixiao"); }
    public static void four_xiaonvhai_paoshaxiao() { Play("four_xiaonvhai_paoshaxiao"); }
    public static void four_yun_bianda() { Play("four_yun_bianda"); }
    public static void four_yun_xiaoyunchuxian() { Play("four_yun_xiaoyunchuxian"); }
    public static void four_yun_xiayu(GameObject g) { SCSound.Single.Play("four_yun_xiayu", g, true); }
    public static void four_zhiwu_kaihua() { Play("four_zhiwu_kaihua"); }
    public static void four_zhiwu_pengzhang() { Play("four_zhiwu_pengzhang"); }
    public static void moshi_batton_click() { Play("moshi_batton_click"); }
    public static void moshi_fanhui() { Play("moshi_fanhui"); }
    public static void one_houzi_yinfubaozha1() { Play("one_houzi_yinfubaozha1"); }
    public static void one_houzi_yinfubaozha2() { Play("one_houzi_yinfubaozha2"); }
    public static void one_houzi_yinfubaozha3() { Play("one_houzi_yinfubaozha3"); }
    public static void one_houzi_yinfubaozha4() { Play("one_houzi_yinfubaozha4"); }
    public static void one_houzi_yinfubaozha5() { Play("one_houzi_yinfubaozha5"); }
    public static void one_houzi_yinfubaozha6() { Play("one_houzi_yinfubaozha6"); }
    public static void one_houzi_yinfubaozha7() { Play("one_houzi_yinfubaozha7"); }
    public static void one_houzi_yinfubaozha8() { Play("one_houzi_yinfubaozha8"); }
    public static void one_houzi_yingyue1(bool loop) { Loop("one_houzi_yingyue1", CHANNEL_ONE_HOUZI_YINGYUE1, loop); }
    public static void one_houzi_yingyue1_Stop() { SCSound.Single.Stop(CHANNEL_ONE_HOUZI_YINGYUE1); }
    public static void one_naozhong_tiaoyue() { Play("one_naozhong_tiaoyue"); }
    public static void one_naozhong_yaohuan() { Play("one_naozhong_yaohuan"); }
    public static void one_taiyang_haqian() { Play("one_taiyang_haqian"); }
    public static void one_taiyang_jirou() { Play("one_taiyang_jirou"); }
    public static void one_taiyang_tianliang() { Play("one_taiyang_tianliang"); }
    public static void one_taiyang_zhaoshou() { Play("one_taiyang_zhaoshou"); }
    public static void one_xiangrikui_xingxingbaozha() { Play("one_xiangrikui_xingxingbaozha"); }
    public static void one_xiangrikui_xingxingtiaochu() { Play("one_xiangrikui_xingxingtiaochu"); }
    public static void one_xiaohai_kun() { Play("one_xiaohai_kun"); }
    public static void one_xiezi_tiaoyue() { Play("one_xiezi_tiaoyue"); }
    public static void one_xiezi_yaobai() { Play("one_xiezi_yaobai"); }
    public static void one_zhaopian_bianhua() { Play("one_zhaopian_bianhua"); }
    public static void one_zhaopian_tiaoyue() { Play("one_zhaopian_tiaoyue"); }
    public static void seven_haidaochuan_caidai() { Play("seven_haidaochuan_caidai"); }
    public static void seven_haidaochuan_jidan() { Play("seven_haidaochuan_jidan"); }
    public static void seven_haidaochuan_jidanhualuo() { Play("seven_haidaochuan_jidanhualuo"); }
    public static void seven_haidaochuan_kaipao() { Play("seven_haidaochuan_kaipao"); }
    public static void seven_haidaochuan_yanhua() { Play("seven_haidaochuan_yanhua"); }
    public static void seven_hailang() { Play("seven_hailang"); }
    public static void seven_haitun_luoshui() { Play("seven_haitun_luoshui"); }
    public static void seven_panxie_zoulu(bool loop) { Loop("seven_panxie_zoulu", CHANNEL_SEVEN_PANXIE_ZOULU, loop); }
    public static void seven_panxie_zoulu_Stop() { SCSound.Single.Stop(CHANNEL_SEVEN_PANXIE_ZOULU); }
    public static void seven_xiaonanhai_tiaoyue() { Play("seven_xiaonanhai_tiaoyue"); }
    public static void seven_xiaonvhai_daijiyouyong() { Play("seven_xiaonvhai_daijiyouyong"); }
    public static void seven_xiaonvhai_feichu() { Play("seven_xiaonvhai_feichu"); }
    public static void seven_xiaonvhai_qihaitun() { Play("seven_xiaonvhai_qihaitun"); }
    public static void seven_yeshu_yezidiaoluo() { Play("seven_yeshu_yezidiaoluo"); }
    public static void six_baoxiang_dakai() { Play("six_baoxiang_dakai"); }
    public static void six_baoxiang_guanbi() { Play("six_baoxiang_guanbi"); }
    public static void six_baoxiang_shayushiwei() { Play("six_baoxiang_shayushiwei"); }
    public static void six_beike_UFO() { Play("six_beike_UFO"); }
    public static void six_beike_haidaochuan() { Play("six_beike_haidaochuan"); }
    public static void six_beike_san() { Play("six_beike_san"); }
    public static void six_beike_zhenzhu() { Play("six_beike_zhenzhu"); }
    public static void six_hailang(GameObject g) { SCSound.Single.Play("six_hailang", g, true); }
    public static void six_haima_tupaopao() { Play("six_haima_tupaopao"); }
    public static void six_jingyu_pengshui() { Play("six_jingyu_pengshui"); }
    public static void six_jingyu_youdong() { Play("six_jingyu_youdong"); }
    public static void six_piaoliuping_jinbidiaoluo() { Play("six_piaoliuping_jinbidiaoluo"); }
    public static void six_piaoliuping_peng() { Play("six_piaoliuping_peng"); }
    public static void six_piaoliuping_yaohuan() { Play("six_piaoliuping_yaohuan"); }
    public static void six_qipao_baozha() { Play("six_qipao_baozha"); }
    public static void six_shanhu_pengzhang() { Play("six_shanhu_pengzhang"); }
    public static void six_shanhu_tupaopao() { Play("six_shanhu_tupaopao"); }
    public static void six_xiaonanhai_chuanqi() { Play("six_xiaonanhai_chuanqi"); }
    public static void six_xiaonanhai_shangfu() { Play("six_xiaonanhai_shangfu"); }
    public static void six_xiaonanhai_shenhuxi() { Play("six_xiaonanhai_shenhuxi"); }
    public static void six_xiaonvhai_chuanqi() { Play("six_xiaonvhai_chuanqi"); }
    public static void six_xiaonvhai_shangfu() { Play("six_xiaonvhai_shangfu"); }
    public static void six_xiaonvhai_shenhuxi() { Play("six_xiaonvhai_shenhuxi"); }
    public static void six_xiaoyu_yidong() { Play("six_xiaoyu_yidong"); }
    public static void three_LOGO_biaoqing1() { Play("three_LOGO_biaoqing1"); }
    public static void three_LOGO_biaoqing2() { Play("three_LOGO_biaoqing2"); }
    public static void three_LOGO_biaoqing3() { Play("three_LOGO_biaoqing3"); }
    public static void three_huaban_chonglang() { Play("three_huaban_chonglang"); }
    public static void three_huaban_feichu() { Play("three_huaban_feichu"); }
    public static void three_shiwuhe_shiwuchuxian() { Play("three_shiwuhe_shiwuchuxian"); }
    public static void three_shiwuhe_tiao() { Play("three_shiwuhe_tiao"); }
    public static void three_shiwuhe_yaohuan() { Play("three_shiwuhe_yaohuan"); }
    public static void three_shuiguolan_shuiguobianhua() { Play("three_shuiguolan_shuiguobianhua"); }
    public static void three_shuiguolan_tan() { Play("three_shuiguolan_tan"); }
    public static void three_wupin_bianhua() { Play("three_wupin_bianhua"); }
    public static void three_wupin_tanchu() { Play("three_wupin_tanchu"); }
    public static void three_xiangji_zhaoxiang() { Play("three_xiangji_zhaoxiang"); }
    public static void three_xiangzi_dakai() { Play("three_xiangzi_dakai"); }
    public static void three_xiangzi_tiaoyue() { Play("three_xiangzi_tiaoyue"); }
    public static void three_yinliao_heyinliao() { Play("three_yinliao_heyinliao"); }
    public static void three_yinliao_xiguanluoxia() { Play("three_yinliao_xiguanluoxia"); }
    public static void tiezi_daojufanghao() { Play("tiezi_daojufanghao"); }
    public static void tiezi_daojusongkai() { Play("tiezi_daojusongkai"); }
    public static void tiezi_daojutanchu() { Play("tiezi_daojutanchu"); }
    public static void two_jingzi_bianhua() { Play("two_jingzi_bianhua"); }
    public static void two_jingzi_yaohuan() { Play("two_jingzi_yaohuan"); }
    public static void two_maojing_xilian() { Play("two_maojing_xilian"); }
    public static void two_paopao_baozha() { Play("two_paopao_baozha"); }
    public static void two_shuipeng_maopaopao() { Play("two_shuipeng_maopaopao"); }
    public static void two_shuipeng_yuluoshui() { Play("two_shuipeng_yuluoshui"); }
    public static void two_shuipeng_yutiaoyue() { Play("two_shuipeng_yutiaoyue"); }
    public static void two_shuzi_shutou() { Play("two_shuzi_shutou"); }
    public static void two_shuzi_tiaoyue() { Play("two_shuzi_tiaoyue"); }
    public static void two_xiaohai_chiya() { Play("two_xiaohai_chiya"); }
    public static void two_xiaohai_haqian() { Play("two_xiaohai_haqian"); }
    public static void two_xiaohai_kun() { Play("two_xiaohai_kun"); }
    public static void two_yashua_shuaya() { Play("two_yashua_shuaya"); }
    public static void two_yashua_tiaoyue() { Play("two_yashua_tiaoyue"); }
    public static void two_yashua_tuyagao() { Play("two_yashua_tuyagao"); }
    public static void two_zijin_chabizi() { Play("two_zijin_chabizi"); }
    public static void two_zijin_diudiao() { Play("two_zijin_diudiao"); }
    public static void two_zijin_feichu() { Play("two_zijin_feichu"); }
}
