namespace LanneDex.CrossFire.Common.ObjectDefinitions
{ 
	#region Using Directives
	#endregion

	public enum OperatorLoginFailureCauses
	{
		/// <summary>
		/// Values run from zero in declaration order, with CUSTOM_LOGIN_FAILURE last.
		/// </summary>
		OPERATOR_RECORD_NOT_FOUND = 0,
		OPERATOR_RECORD_NOT_ENABLED,
		OPERATOR_RECORD_SIGNATURE_INVALID,
		OPERATOR_PASSWORD_INVALID,
		OPERATOR_DISABLED_AUTHORIZATION,
		CUSTOM_LOGIN_FAILURE,
		// names 088's operator login journal gives the causes; a licence refusal and a preempted session are causes of their own
		License = 6,
		Preempted = 7,
}
}
