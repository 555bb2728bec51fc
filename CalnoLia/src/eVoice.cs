/// <summary>
/// VOICE_ALARM_ONEMINUTE is 0 and the only member, so it is also the default value.
/// </summary>
public enum eVoice
{
    VOICE_ALARM_ONEMINUTE, // 리스폰 유저, 리스폰 성까지 1초마다 음성 (1분 남음, 2분 남음, 3분남음 idl,idl번호,idl번호,idl번호 분 남음)
}
